using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;

using IKS.DTM.UINT.Globalization;
using IKS.DTM.Utility;
using IKS.DTM.Utility.DataDictionary;
using IKS.DTM.DebugHelper;
using IKS.DTM.FDT.Runtime;
using IKS.DTM.DeviceDTM.Business;
using IKS.DTM.DeviceDTM.Presentation;

namespace IXRIRIO.CDTM373x_6
{
	#region device
	/// <summary>
	/// This class implements the Device_CommunicationResource behavior.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]	// Must be set to none.
	[Guid("8436CACE-7F10-4135-B92C-5F9C5E1B539F")]
	[ProgId("DTM373x6.CDTM373x6")]	// The progId is just <namespace.classname>
	public class CDTM373x_6 : CDeviceDtm, _CDTM373x_6
    {
		# region Constructor
        /// <summary>
        /// getInstallationPath runs before the base constructor, so it must be static and must not
        /// touch instance state. Create is called only after the base class holds the context and
        /// path.
        /// </summary>
        public CDTM373x_6()
            : base(new CDtmContext(), getInstallationPath())
        {
            // Complete the real initialization here if special steps are needed
            // like a network connection.
            Create();
        }
		/// <summary>
		/// get installation path using reflection
		/// </summary>
		/// <returns>The directory the assembly is installed in</returns>
		static private string getInstallationPath()
		{
			// CodeBase is a file URI, possibly with escaped characters, so it is parsed as a Uri
			// first. LocalPath then yields a plain file system path that Path can handle.
			Uri assemblyCodeBase = new Uri(MethodBase.GetCurrentMethod().DeclaringType.Assembly.CodeBase);
			return Path.GetDirectoryName(assemblyCodeBase.LocalPath);
		}
        #endregion

        /// <summary>
        /// Create the specific data model of your DTM.
        /// </summary>
        /// <param name="aRtContext"></param>
        /// <returns>new CHartDtmDataModel</returns>
		protected override CDtmDataModel CreateDataModel(CRTContext aRtContext)
		{
			// The override decides the data model type, so every DTM instance gets a HART model
			// bound to the given runtime context.
			return new CHartDtmDataModel(aRtContext);
		}
		#region Control Registration
		/// <summary>
		/// The DTM must be registered as a Control in the
		/// Component Categories section of the Windows Registry.
		/// </summary>
		[ComRegisterFunction()]
		public static void RegisterFunction(Type t)
		{
			// Runs when the assembly is registered for COM. It records this type under the HART
			// protocol so the host framework can find it as a HART device DTM.
			CRTRegisterServices.Register(t,CRTRegisterServices.RTCommProtocolId.Hart);
		}
		/// <summary>
		/// Called when unregistering the control.
		/// </summary>
		[ComUnregisterFunction()]
		public static void UnregisterFunction(Type t)
		{			
            CRTRegisterServices.Unregister(t);

		}
		#endregion
	}
	#endregion
 
	#region Active_X_Control
	/// <summary>
	/// This class implements the Device_CommunicationResource behavior.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]	// Must be set to none.
	[ProgId("DTM373x6.CDtmGUIControl")]	// The progId is just the projName.classname
	[Guid("307FB165-76EF-48ee-BBD8-673C3ADB08F2")]  // must be same as in _CDtmGUIControl
	public class CDtmGUIControl : CDtmActiveXInterface, _CDtmGUIControl
	{
		#region Control Registration
		/// <summary>
		/// The DTM must be registered as a Control in the
		/// Component Categories section of the Windows Registry.
		/// </summary>
		[ComRegisterFunction()]
		public static void RegisterFunction(Type t)
		{
			// The GUI control is registered under the same HART protocol id as the device class.
			// Both types must be registered for the host to show the DTM user interface.
			CRTRegisterServices.Register(t, CRTRegisterServices.RTCommProtocolId.Hart);
		}
		/// <summary>
		/// Called when unregistering the control.
		/// </summary>
		[ComUnregisterFunction()]
		public static void UnregisterFunction(Type t)
		{            
			CRTRegisterServices.Unregister(t);
		}
		#endregion
	}

	#endregion
}
