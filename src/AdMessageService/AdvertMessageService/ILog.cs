/*
 * Empty logging contract that HttpWebService's constructor takes and stores.
 */
namespace MovieMaker.LogFactory.ITF
{
	public interface ILog
	{
	}
}
