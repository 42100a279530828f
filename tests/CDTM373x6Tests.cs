/*
 * Checks, through the registry and a shown form, what the frame example relies on: registration
 * writes a Hart entry per class and unregistration removes it, a new DTM already holds a HART data
 * model sharing its context, and the control fills its form.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using IKS.DTM.DeviceDTM.Business;
using IXRIRIO.CDTM373x_6;

namespace DTM373x6.Tests
{
	/// <summary>Registers, creates and shows the DTM as the frame does.</summary>
	public class CDTM373x6Tests
	{
		[Fact]
		public void RegisterFunctionRecordsUnderHartAndUnregisterFunctionRemoves()
		{
			// Looks up a class's key by its braced GUID; OpenSubKey yields null once the key is
			// gone.
			Func<Type, RegistryKey> entry = aType => Registry.CurrentUser.OpenSubKey(@"Software\Classes\CLSID\" + aType.GUID.ToString("B"));
			CDTM373x_6.RegisterFunction(typeof(CDTM373x_6));
			CDtmGUIControl.RegisterFunction(typeof(CDtmGUIControl));
			foreach (Type type in new[] { typeof(CDTM373x_6), typeof(CDtmGUIControl) })
			{
				Assert.Equal("Hart", entry(type).GetValue("Protocol"));
				Assert.Equal(type.AssemblyQualifiedName, entry(type).GetValue("Type"));
			}
			// Running unregistration twice checks that removing an already absent entry neither
			// throws nor brings it back.
			for (int i = 0; i < 2; i++)
			{
				CDTM373x_6.UnregisterFunction(typeof(CDTM373x_6));
				CDtmGUIControl.UnregisterFunction(typeof(CDtmGUIControl));
				Assert.Null(entry(typeof(CDTM373x_6)));
				Assert.Null(entry(typeof(CDtmGUIControl)));
			}
		}

		[Fact]
		public void NewDtmHoldsHartDataModelInItsContextAndFolder()
		{
			CDTM373x_6 dtm = new CDTM373x_6();
			Assert.IsType<CHartDtmDataModel>(dtm.DataModel);
			Assert.Same(dtm.RtContext, dtm.DataModel.RtContext);
			// The install path is the test's base directory without its trailing separator.
			Assert.Equal(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar), dtm.RtContext.InstallationPath);
		}

		[Fact]
		public void GuiControlGetsItsWindowInAShownForm()
		{
			using (Form form = new Form())
			{
				CDtmGUIControl control = new CDtmGUIControl { Dock = DockStyle.Fill };
				form.Controls.Add(control);
				form.Show();
				Assert.True(control.IsHandleCreated && control.Visible);
				Assert.Equal(form.ClientSize, control.Size);
			}
		}
	}
}
