#region Source

#endregion

#region Using Directives
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Web;
using Borland.Delphi;

#endregion

namespace Borland.Vcl
{
	internal class StringMask
	{
		#region InMask
		/// <summary>
		/// Each character is lowered by the seed, and the seed grows by 1789 per position; with
		/// seed 10, the first three characters are lowered by 10, 1799 and 3588. The char cast
		/// keeps only the low 16 bits, so results below zero wrap around. An empty string returns
		/// empty.
		/// </summary>
		public static string Unmask(string AText, int ASeed)
		{
			char[] LChars = AText.ToCharArray();
			for (int n = 0; n < LChars.Length; n++)
			{
				LChars[n] = (char)(LChars[n] - ASeed);
				ASeed += 1789;
			}
			return new string(LChars);
		} //function

		#endregion
	}//class StringMask
	
	/// <summary>
	/// Takes the ASP.NET request and returns a yes or no for it.
	/// </summary>
	public delegate bool TParserTestEvent(HttpRequest AHttpRequest);

	/// <summary>
	/// Returns a file name when called, so the name can be worked out late.
	/// </summary>
	public delegate string TFileNameCallback();

	///<summary>
	/// <para>
	///  IGetAppDispatcher.
	/// </para>
	///</summary>
	[System.Runtime.InteropServices.GuidAttribute("2BF38474-E821-11D4-A54A-00C04F6BB853")]
	public interface IGetAppDispatcher
	{
		///<summary>
		/// <para>
		///  GetAppDispatcher.
		/// </para>
		///</summary>
		System.ComponentModel.Component GetAppDispatcher();
	}

	///<summary>
	/// <para>
	///  IGetWebAppServices.
	/// </para>
	///</summary>
	[System.Runtime.InteropServices.GuidAttribute("5CF7B3BD-DAB0-D511-99A8-0050568E0E44")]
	public interface IGetWebAppServices
	{
		///<summary>
		/// <para>
		///  GetWebAppServices.
		/// </para>
		///</summary>
		IWebAppServices GetWebAppServices();
	}

	///<summary>
	/// <para>
	///  IGetWebRequestHandler.
	/// </para>
	///</summary>
	[System.Runtime.InteropServices.GuidAttribute("6FCCB060-8FE0-11D4-A4E5-00C04F6BB853")]
	public interface IGetWebRequestHandler
	{
		///<summary>
		/// <para>
		///  GetWebRequestHandler.
		/// </para>
		///</summary>
		IWebRequestHandler GetWebRequestHandler();
	}

	///<summary>
	/// <para>
	///  IMultiModuleSupport.
	/// </para>
	///</summary>
	[System.Runtime.InteropServices.GuidAttribute("06F13260-8FF8-11D4-A4E5-00C04F6BB853")]
	public interface IMultiModuleSupport
	{
		///<summary>
		/// <para>
		///  InitContext.
		/// </para>
		///</summary>
		void InitContext(TWebRequest Request, TWebResponse Response);
		///<summary>
		/// <para>
		///  InitModule.
		/// </para>
		///</summary>
		void InitModule(System.ComponentModel.Component AModule);
		///<summary>
		/// <para>
		///  FinishContext.
		/// </para>
		///</summary>
		void FinishContext();
	}

	///<summary>
	/// <para>
	///  IProduceContent.
	/// </para>
	///</summary>
	[System.Runtime.InteropServices.GuidAttribute("AAFA17B7-E814-11D4-A54A-00C04F6BB853")]
	public interface IProduceContent
	{
		///<summary>
		/// <para>
		///  ProduceContent.
		/// </para>
		///</summary>
		string ProduceContent();
	}

	///<summary>
	/// <para>
	///  IProduceContentFrom.
	/// </para>
	///</summary>
	[System.Runtime.InteropServices.GuidAttribute("AA0CC875-E81B-11D4-A54A-00C04F6BB853")]
	public interface IProduceContentFrom
	{
		///<summary>
		/// <para>
		///  ProduceContentFromStream.
		/// </para>
		///</summary>
		string ProduceContentFromStream(TStream Stream);
		///<summary>
		/// <para>
		///  ProduceContentFromString.
		/// </para>
		///</summary>
		string ProduceContentFromString([In] string S);
	}

	///<summary>
	/// <para>
	///  ISetAppDispatcher.
	/// </para>
	///</summary>
	[System.Runtime.InteropServices.GuidAttribute("2F5E959E-DA65-11D3-A411-00C04F6BB853")]
	public interface ISetAppDispatcher
	{
		///<summary>
		/// <para>
		///  SetAppDispatcher.
		/// </para>
		///</summary>
		void SetAppDispatcher([In] System.ComponentModel.Component ADispatcher);
	}

	///<summary>
	/// <para>
	///  IWebAppServices.
	/// </para>
	///</summary>
	[System.Runtime.InteropServices.GuidAttribute("D62F1586-E307-11D3-A418-00C04F6BB853")]
	public interface IWebAppServices
	{
		///<summary>
		/// <para>
		///  InitContext.
		/// </para>
		///</summary>
		void InitContext(TAbstractWebModuleList WebModuleList, TWebRequest Request, TWebResponse Response);
		///<summary>
		/// <para>
		///  HandleRequest.
		/// </para>
		///</summary>
		bool HandleRequest();
		///<summary>
		/// <para>
		///  FinishContext.
		/// </para>
		///</summary>
		void FinishContext();
	}

	///<summary>
	/// <para>
	///  IWebDispatch.
	/// </para>
	///</summary>
	[System.Runtime.InteropServices.GuidAttribute("E6D33BE4-9FAE-D511-8D38-0050568E0E44")]
	public interface IWebDispatch : IWebDispatch70
	{
		///<summary>
		/// <para>
		///  DispatchEnabled.
		/// </para>
		///</summary>
		bool DispatchEnabled();
		///<summary>
		/// <para>
		///  DispatchMethodType.
		/// </para>
		///</summary>
		TMethodType DispatchMethodType();
		///<summary>
		/// <para>
		///  DispatchMask.
		/// </para>
		///</summary>
		TMask DispatchMask();
	}

	///<summary>
	/// <para>
	///  IWebDispatch70.
	/// </para>
	///</summary>
	[System.Runtime.InteropServices.GuidAttribute("F6248C3F-0E0F-4FC2-9D53-59FF9540E2E3")]
	public interface IWebDispatch70
	{
		///<summary>
		/// <para>
		///  Enabled.
		/// </para>
		///</summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		bool Enabled
		{
			get;
		}
		///<summary>
		/// <para>
		///  MethodType.
		/// </para>
		///</summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		TMethodType MethodType
		{
			get;
		}
		///<summary>
		/// <para>
		///  DispatchRequest.
		/// </para>
		///</summary>
		bool DispatchRequest(object Sender, TWebRequest Request, TWebResponse Response);
		///<summary>
		/// <para>
		///  Mask.
		/// </para>
		///</summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		TMask Mask
		{
			get;
		}

	}

	///<summary>
	/// <para>
	///  IWebDispatcherAccess.
	/// </para>
	///</summary>
	[System.Runtime.InteropServices.GuidAttribute("144CD1DF-9FAE-D511-8D38-0050568E0E44")]
	public interface IWebDispatcherAccess
	{
		///<summary>
		/// <para>
		///  Request.
		/// </para>
		///</summary>
		TWebRequest Request();
		///<summary>
		/// <para>
		///  Response.
		/// </para>
		///</summary>
		TWebResponse Response();
	}
}
