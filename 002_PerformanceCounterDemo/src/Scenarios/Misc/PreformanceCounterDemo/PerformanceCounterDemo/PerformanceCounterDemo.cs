/*
 * A Windows Forms window that, each time it loads, adds one to a writable performance counter
 * named "PerformanceCounterDemoCounter" in the "PerformanceCounterDemo" category.
 * InitializeComponent sets the counter's names and turns off ReadOnly, then subscribes the Load
 * handler, which performs the update.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;

namespace PerformanceCounterDemo
{
	public class PerformanceCounterDemo : System.Windows.Forms.Form
	{
		private System.Diagnostics.PerformanceCounter DemoPreformanceCounter;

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



		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.DemoPreformanceCounter = new System.Diagnostics.PerformanceCounter();
			((System.ComponentModel.ISupportInitialize)(this.DemoPreformanceCounter)).BeginInit();
			this.SuspendLayout();
			// 
			// DemoPreformanceCounter
			// 
			this.DemoPreformanceCounter.CategoryName = "PerformanceCounterDemo";
			this.DemoPreformanceCounter.CounterName = "PerformanceCounterDemoCounter";
			this.DemoPreformanceCounter.ReadOnly = false;
			// 
			// PerformanceCounterDemo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 292, 273 );
			this.Name = "PerformanceCounterDemo";
			this.Text = "Performance Counter Demo";
			this.Load += new System.EventHandler( this.PerformanceCounterDemo_Load );
			((System.ComponentModel.ISupportInitialize)(this.DemoPreformanceCounter)).EndInit();
			this.ResumeLayout( false );

		}
		#endregion

      private System.ComponentModel.IContainer components = null;
      
      public PerformanceCounterDemo
         () : base()
      {
         //
         // Required for Windows Form Designer support
         //
         InitializeComponent();
      }

      private void
         PerformanceCounterDemo_Load
         (
            Object sender,
            EventArgs e
         )
      {
         // Reads the current raw value and writes it back plus one, so a value of 5 becomes 6. The
         // category and counter must already exist, as ProjectInstaller sets them up.
         DemoPreformanceCounter.RawValue = DemoPreformanceCounter.RawValue + 1;
      }
	}
}
