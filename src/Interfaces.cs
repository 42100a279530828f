using System.Runtime.InteropServices;

namespace IXRIRIO.CDTM373x_6
{
	/// <summary>COM interface of CDTM373x_6.</summary>
	[ComVisible(true)]
	[Guid("17D76395-B8C5-4F4B-AF27-8607AE4E201B")]
	public interface _CDTM373x_6
	{
	}

	/// <summary>COM interface of CDtmGUIControl.</summary>
	[ComVisible(true)]
	[Guid("307FB165-76EF-48ee-BBD8-673C3ADB08F2")]
	public interface _CDtmGUIControl
	{
	}
}
