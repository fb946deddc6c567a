/*
 * Registers performance counter categories when the assembly is installed. The constructor adds a
 * PerformanceCounterInstaller for the "PerformanceCounterDemo" category and its single counter,
 * the one the form writes to. Install also creates a second category, "PerformanceCounterDemo2",
 * directly. Uninstall and Rollback delete that second category if it is present.
 * RunInstaller(true) marks the class so installation tools pick it up.
 */
using System.Collections;
using System.Diagnostics;
using System.ComponentModel;
using System.Configuration.Install;
using System.Security.Permissions;

namespace PerformanceCounterDemo
{
	[ RunInstaller( true ) ]
	public class ProjectInstaller : System.Configuration.Install.Installer
	{
		private System.ComponentModel.IContainer components = null;
      
      
      public ProjectInstaller
         () : base()
      {
         InitializeComponent();

         // Adding this to Installers means the base Install, Uninstall and Rollback calls run it
         // along with this class.
         PerformanceCounterInstaller aPerformanceCounterInstaller = new PerformanceCounterInstaller();
         aPerformanceCounterInstaller.CategoryName = "PerformanceCounterDemo";
         CounterCreationData aCounterCreationData = new CounterCreationData();
         aCounterCreationData.CounterName = "PerformanceCounterDemoCounter";
         aCounterCreationData.CounterHelp = "Performance Counter Demo";
         aPerformanceCounterInstaller.Counters.Add( aCounterCreationData );
         Installers.Add( aPerformanceCounterInstaller );
      }

      public override void
         Install( IDictionary stateSaver )
      {      
         base.Install( stateSaver );

         // Checking first keeps a repeated install from failing, since Create throws when the
         // category already exists.
         if( ! PerformanceCounterCategory.Exists( "PerformanceCounterDemo2" ) )
         {
            // Creates a single-instance category holding one counter, whose name and help text are
            // both "Performance Counter Demo 2".
            PerformanceCounterCategory.Create
            (
               "PerformanceCounterDemo2",
               "Performance Counter Demo 2 (Install method)",
               PerformanceCounterCategoryType.SingleInstance,
               "Performance Counter Demo 2",
               "Performance Counter Demo 2"
            );
         }
      }

      public override void
         Commit( IDictionary savedState )
      { 
         base.Commit( savedState );
      }

      public override void
         Uninstall( IDictionary savedState )
      { 
         base.Uninstall( savedState );

         // The existence check keeps Delete from throwing when the category was never created.
         if( PerformanceCounterCategory.Exists( "PerformanceCounterDemo2" ) )
            PerformanceCounterCategory.Delete( "PerformanceCounterDemo2" );
      }

      public override void
         Rollback( IDictionary savedState )
      { 
         base.Rollback( savedState );

         // Rollback can run before Install has created the category, so the check is needed here
         // too.
         if( PerformanceCounterCategory.Exists( "PerformanceCounterDemo2" ) )
            PerformanceCounterCategory.Delete( "PerformanceCounterDemo2" );
      }
      
      
      
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion
      
      
      
	}
}
