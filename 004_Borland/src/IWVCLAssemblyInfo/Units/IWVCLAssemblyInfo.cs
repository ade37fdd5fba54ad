using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl.Consts;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Graphics;

namespace IWVCLAssemblyInfo.Units
{
	public sealed class IWVCLAssemblyInfo
	{
		static IWVCLAssemblyInfo()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			Initialize();
		}
		
		public static void Initialize()
		{
		}
	};
}
