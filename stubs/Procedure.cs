// Stands in for the GeneXus runtime's procedure base class.
using GeneXus.Application;

namespace GeneXus.Procedure
{
	public abstract class GXProcedure
	{
		protected IGxContext context;
		protected bool IsMain;

		public virtual void initialize()
		{
		}

		// There is no application host to end here: the caller goes on, and Main returns.
		protected void exitApplication()
		{
		}
	}
}
