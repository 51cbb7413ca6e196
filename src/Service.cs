/*
 * Base for services; DoSetup does nothing unless a subclass overrides it.
 */
namespace Velrato.Services.Interfaces
{
	public abstract class Service
	{
		public virtual void DoSetup()
		{
		}
	}
}
