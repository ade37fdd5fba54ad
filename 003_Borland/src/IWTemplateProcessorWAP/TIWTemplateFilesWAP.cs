using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Delphi;

namespace IWTemplateProcessorWAP
{
	/// <summary>
	/// Persistent settings holding the template file names of a WAP page: one for WML clients and
	/// one for XHTML Mobile Profile clients.
	/// </summary>
	[TUnitNameAttribute("IWTemplateProcessorWAP")]
	public class TIWTemplateFilesWAP : System.MarshalByRefObject, Borland.Vcl.IPersistentVirtuals
	{
		string FDefaultWML;
		string FDefaultXHTML;
		
		/// <summary>
		/// Copying to another TIWTemplateFilesWAP transfers both file names; any other destination
		/// falls back to the base persistent handling.
		/// </summary>
		protected internal virtual void AssignTo(System.MarshalByRefObject ADest)
		{
			if ((ADest) is TIWTemplateFilesWAP)
			{
				TIWTemplateFilesWAP c = ADest as TIWTemplateFilesWAP;
				c.DefaultWML = this.DefaultWML;
				c.DefaultXHTML = this.DefaultXHTML;
			}
			else
			{
				TPersistentHelper.AssignTo(this, ADest);
			}
		}
		
		void Borland.Vcl.IPersistentVirtuals.AssignTo(System.MarshalByRefObject ADest)
		{
			this.AssignTo(ADest);
		}
		
		protected internal virtual void DefineProperties(TFiler Filer)
		{
			TPersistentHelper.DefineProperties(this, Filer);
		}
		
		void Borland.Vcl.IPersistentVirtuals.DefineProperties(TFiler Filer)
		{
			this.DefineProperties(Filer);
		}
		
		System.MarshalByRefObject Borland.Vcl.IPersistentVirtuals.GetOwner()
		{
			return TPersistentHelper.GetOwner(this);
		}
		
		/// <summary>
		/// Both file names stay null until they are assigned, loaded, or filled in by the template
		/// processor from the form's name.
		/// </summary>
		public TIWTemplateFilesWAP()
		{
			TPersistentHelper.Create(this);
		}
		
		public virtual void Assign(System.MarshalByRefObject Source)
		{
			TPersistentHelper.Assign(this, Source);
		}
		
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[System.ComponentModel.Browsable(true)]
		public string DefaultWML
		{
			get
			{
				string c = this.FDefaultWML;
				return c;
			}
			set
			{
				this.FDefaultWML = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public string DefaultXHTML
		{
			get
			{
				string c = this.FDefaultXHTML;
				return c;
			}
			set
			{
				this.FDefaultXHTML = value;
			}
		}
	}
}
