// Stand-in for the outside DTM toolkit (IKS.DTM.*), which no registry serves: only what src/ uses.
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace IKS.DTM.UINT.Globalization { }
namespace IKS.DTM.Utility { }
namespace IKS.DTM.Utility.DataDictionary { }
namespace IKS.DTM.DebugHelper { }

namespace IKS.DTM.FDT.Runtime
{
	/// <summary>The context the frame application gives a DTM.</summary>
	public class CDtmContext
	{
	}

	/// <summary>The runtime context a DTM works in.</summary>
	public class CRTContext
	{
		public CRTContext(CDtmContext aDtmContext, string aInstallationPath)
		{
			DtmContext = aDtmContext;
			InstallationPath = aInstallationPath;
		}
		public CDtmContext DtmContext { get; }
		public string InstallationPath { get; }
	}

	/// <summary>Records DTM classes under HKEY_CURRENT_USER\Software\Classes\CLSID for the frame.</summary>
	public static class CRTRegisterServices
	{
		public enum RTCommProtocolId
		{
			Hart
		}

		public static void Register(Type aType, RTCommProtocolId aProtocol)
		{
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(getKeyName(aType)))
			{
				key.SetValue("Protocol", aProtocol.ToString());
				key.SetValue("Type", aType.AssemblyQualifiedName);
			}
		}
		public static void Unregister(Type aType)
		{
			Registry.CurrentUser.DeleteSubKeyTree(getKeyName(aType), false);
		}
		private static string getKeyName(Type aType)
		{
			return @"Software\Classes\CLSID\" + aType.GUID.ToString("B");
		}
	}
}

namespace IKS.DTM.DeviceDTM.Business
{
	using IKS.DTM.FDT.Runtime;

	/// <summary>The data model of a DTM, bound to its runtime context.</summary>
	public class CDtmDataModel
	{
		public CDtmDataModel(CRTContext aRtContext)
		{
			RtContext = aRtContext;
		}
		public CRTContext RtContext { get; }
	}

	/// <summary>The data model of a HART device DTM.</summary>
	public class CHartDtmDataModel : CDtmDataModel
	{
		public CHartDtmDataModel(CRTContext aRtContext) : base(aRtContext)
		{
		}
	}

	/// <summary>The base of a device DTM: Create builds its data model in its runtime context.</summary>
	public abstract class CDeviceDtm
	{
		protected CDeviceDtm(CDtmContext aDtmContext, string aInstallationPath)
		{
			RtContext = new CRTContext(aDtmContext, aInstallationPath);
		}
		public CRTContext RtContext { get; }
		public CDtmDataModel DataModel { get; private set; }

		protected void Create()
		{
			DataModel = CreateDataModel(RtContext);
		}
		protected abstract CDtmDataModel CreateDataModel(CRTContext aRtContext);
	}
}

namespace IKS.DTM.DeviceDTM.Presentation
{
	/// <summary>The base of a DTM's user interface control.</summary>
	public class CDtmActiveXInterface : UserControl
	{
	}
}
