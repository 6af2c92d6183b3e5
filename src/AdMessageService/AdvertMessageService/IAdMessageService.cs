/*
 * Contract to start loading an advert message, then read it as a string.
 */
namespace MovieMaker.Infrastructure.Interfaces
{
	public interface IAdMessageService
	{
		void LoadMessage();
		string GetAdMessage();
	}
}
