// Stands in for the FDT frame application: it does only the frame's part.
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using IKS.DTM.DeviceDTM.Business;
using IXRIRIO.CDTM373x_6;

namespace ExampleFrame
{
	/// <summary>Registers the DTM, creates it and its control as a frame does; /u unregisters.</summary>
	static class CExampleFrame
	{
		/// <summary>
		/// Windows Forms needs a single-threaded apartment for the form and its controls.
		/// </summary>
		[STAThread]
		static void Main(string[] aArgs)
		{
			// Only an exact first argument /u unregisters; anything else registers.
			bool unregister = aArgs.Length > 0 && aArgs[0] == "/u";
			if (unregister)
			{
				CDTM373x_6.UnregisterFunction(typeof(CDTM373x_6));
				CDtmGUIControl.UnregisterFunction(typeof(CDtmGUIControl));
			}
			else
			{
				CDTM373x_6.RegisterFunction(typeof(CDTM373x_6));
				CDtmGUIControl.RegisterFunction(typeof(CDtmGUIControl));
			}
			Form form = unregister ? null : new Form();
			// CreateSubKey also makes the key when it is absent, so the scan works on an empty
			// registry.
			using (RegistryKey classes = Registry.CurrentUser.CreateSubKey(@"Software\Classes\CLSID"))
			{
				foreach (string guid in classes.GetSubKeyNames())
				{
					string typeName;
					using (RegistryKey entry = classes.OpenSubKey(guid))
					{
						// Entries with no Protocol or another one are skipped; calling Equals on
						// the literal keeps a missing value from throwing.
						if (!"Hart".Equals(entry.GetValue("Protocol")))
							continue;
						typeName = (string)entry.GetValue("Type");
					}
					Console.WriteLine(guid + " Hart " + typeName);
					// Passing true makes an unresolvable type name throw rather than yield null.
					object instance = Activator.CreateInstance(Type.GetType(typeName, true));
					CDeviceDtm dtm = instance as CDeviceDtm;
					if (dtm != null)
						Console.WriteLine(dtm.DataModel.GetType().Name + " in " + dtm.RtContext.InstallationPath);
					else
					{
						((Control)instance).Dock = DockStyle.Fill;
						form.Controls.Add((Control)instance);
					}
				}
			}
			// Run blocks until the form closes.
			if (!unregister)
				Application.Run(form);
		}
	}
}
