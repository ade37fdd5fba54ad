/*
 * Keeps the child components of a container in a string list, with each component as the object
 * and its name as the string. AddComponent and RemoveComponent keep that list current, set tab
 * orders and register the container for free notification. FindComponentByName searches the list
 * first and then the attached container context. ContainerName and ContainerClassname build dotted
 * paths by walking up through parents that act as containers. Dispose frees both the list and any
 * context that was assigned.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using IWBaseInterfaces;
using SysUtils = Borland.Vcl.Units.SysUtils;

namespace IWContainer
{
	[TUnitName("IWContainer")]
	public partial class TIWContainerImplementation : IDisposable
	{
		/// <summary>
		/// The owning form or control. When it is not a TIWBaseForm it must be a TControl, since
		/// the name methods read its Parent.
		/// </summary>
		internal Component fContainer;
		/// <summary>
		/// A component's position in this list is its index for the indexer and GetComponent, and
		/// it is the value AddComponent gives as TabOrder.
		/// </summary>
		internal TStringList fComponents;
		internal IWBaseRenderContext.TIWContainerContext fContainerContext;
		protected internal bool Disposed_;
		public TIWContainerImplementation(Component AContainer)
		{
			fContainer = AContainer;
			fComponents = new TStringList();
		}
		/// <summary>
		/// Frees the context and the list at most once; FreeAndNil needs an object variable, so
		/// each field goes through a temporary and is then set to null. Afterwards
		/// IWComponentsCount reports 0.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				object t = fContainerContext;
				SysUtils.FreeAndNil(ref t);
				fContainerContext = t as IWBaseRenderContext.TIWContainerContext;
				object s = fComponents;
				SysUtils.FreeAndNil(ref s);
				fComponents = s as TStringList;
				Disposed_ = true;
			}
		}
		/// <summary>
		/// For a form, the loop removes trailing digits and underscores from the form's Name. When
		/// it reaches an underscore that follows at least one removed character, the shorter name
		/// is returned if another global component already uses it with the same class. For
		/// example, "Form1_2" is cut to "Form1_" and then "Form1". The result is "Form1" if a
		/// global "Form1" has the same class as "Form1_2", and otherwise "Form1_2". A name such as
		/// "Form1" with no such underscore gives back the full name.
		/// </summary>
		public string ContainerName()
		{
			string result = null;
			if (fContainer is IWBaseForm.TIWBaseForm)
			{
				string name = TComponentHelper.get_Name(fContainer);
				result = name;
				while (result != null && result.Length > 0)
				{
					char last = result[result.Length - 1];
					// Because '_' sorts above '0', this test lets both digits and underscores
					// through and stops at any other character.
					if (!(last >= '0' && (last <= '9' || last == '_')))
					{
						break;
					}
					// CompStr is nonzero only after at least one character has been removed, so an
					// underscore at the very end of the Name is dropped like a digit rather than
					// ending the search.
					if (last == '_' && Borland.Delphi.Units.System.CompStr(result, name) != 0)
					{
						Borland.Delphi.Units.System.Delete(ref result, result.Length, 1);
						if (Borland.Vcl.Units.Classes.IsUniqueGlobalComponentName(result)
						 || !object.Equals(TObjectHelper.ClassType(Borland.Vcl.Units.Classes.FindGlobalComponent(result)), TObjectHelper.ClassType(Borland.Vcl.Units.Classes.FindGlobalComponent(name))))
						{
							result = name;
						}
						return result;
					}
					Borland.Delphi.Units.System.Delete(ref result, result.Length, 1);
				}
				result = name;
			}
			else
			{
				// For a child control the name is qualified recursively, giving "Parent.Child"
				// when the parent is a base container and the bare Name otherwise.
				TWinControl WinControl = (fContainer as TControl).Parent;
				if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(WinControl, typeof(IIWBaseContainer).TypeHandle))
				{
					result = IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(WinControl).ContainerName() + "." + TComponentHelper.get_Name(fContainer);
				}
				else
				{
					result = TComponentHelper.get_Name(fContainer);
				}
			}
			return result;
		}
		/// <summary>
		/// Works like ContainerName but joins class names; without a container parent it returns
		/// the component's Name.
		/// </summary>
		public string ContainerClassname()
		{
			string result = null;
			if (fContainer is IWBaseForm.TIWBaseForm)
			{
				result = TObjectHelper.ClassName(Borland.Delphi.Units.System.GetMetaFromObject(fContainer));
			}
			else
			{
				TWinControl WinControl = (fContainer as TControl).Parent;
				if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(WinControl, typeof(IIWBaseContainer).TypeHandle))
				{
					result = IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(WinControl).ContainerClassname() + "." + TObjectHelper.ClassName(Borland.Delphi.Units.System.GetMetaFromObject(fContainer));
				}
				else
				{
					result = TComponentHelper.get_Name(fContainer);
				}
			}
			return result;
		}
		/// <summary>
		/// A component already in the list, compared by object, is ignored. Base components are
		/// keyed by ComponentName, and others by Name.
		/// </summary>
		public void AddComponent(Component AComponent)
		{
			if (fComponents.IndexOfObject(AComponent) < 0)
			{
				if (IWBaseInterfaces.Units.IWBaseInterfaces.isBaseComponent(AComponent))
				{
					int i = fComponents.AddObject(IWBaseInterfaces.Units.IWBaseInterfaces.BaseComponentInterface(AComponent).ComponentName, AComponent);
					if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(AComponent, typeof(IIWTabOrder).TypeHandle))
					{
						IIWTabOrder tempVar = IWBaseInterfaces.Units.IWBaseInterfaces.TabOrderInterface(AComponent);
						// The tab order follows the order of adding: the first component gets 0,
						// the next gets 1.
						tempVar.TabOrder = (TTabOrder)i;
					}
				}
				else
				{
					fComponents.AddObject(TComponentHelper.get_Name(AComponent), AComponent);
				}
				// Free notification lets the container learn when the child is destroyed.
				if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(AComponent, typeof(IIWBaseComponent).TypeHandle))
				{
					IWBaseInterfaces.Units.IWBaseInterfaces.BaseComponentInterface(AComponent).AddFreeNotifier(fContainer);
				}
			}
		}
		/// <summary>
		/// The free notifier is removed even if the component was not in the list. Components after
		/// the removed one move down one index.
		/// </summary>
		public void RemoveComponent(Component AComponent)
		{
			int i = fComponents.IndexOfObject(AComponent);
			if (i >= 0)
			{
				fComponents.Delete(i);
			}
			if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(AComponent, typeof(IIWBaseComponent).TypeHandle))
			{
				IWBaseInterfaces.Units.IWBaseInterfaces.BaseComponentInterface(AComponent).RemoveFreeNotifier(fContainer);
			}
		}
		/// <summary>
		/// Returns -1 when the component is not in the list.
		/// </summary>
		public int FindComponent(Component AComponent)
		{
			int result = 0;
			result = fComponents.IndexOfObject(AComponent);
			return result;
		}
		/// <summary>
		/// Returns the first IIWBaseComponent whose ComponentName matches, ignoring case. If none
		/// matches, it asks the container context, and it returns null when there is no context.
		/// </summary>
		public Component FindComponentByName(string AComponent)
		{
			Component result = null;
			for (int i = 0, count = IWComponentsCount; i < count; i++)
			{
				Component cComp = this[i];
				if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(cComp, typeof(IIWBaseComponent).TypeHandle)
				 && SysUtils.AnsiSameText(IWBaseInterfaces.Units.IWBaseInterfaces.BaseComponentInterface(this[i]).ComponentName, AComponent))
				{
					result = this[i];
					break;
				}
			}
			if (result == null)
			{
				if (fContainerContext != null)
				{
					result = fContainerContext.get_Components(AComponent);
				}
				else
				{
					result = null;
				}
			}
			return result;
		}
		public Component GetComponent(int AIndex)
		{
			Component result = null;
			// Returns null if the stored object is not a Component.
			result = fComponents.get_Objects(AIndex) as Component;
			return result;
		}
		[Browsable(false)]
		public int IWComponentsCount
		{
			get
			{
				int result = 0;
				// fComponents is null after Dispose, so the count falls back to 0.
				if (fComponents != null)
				{
					result = fComponents.Count;
				}
				else
				{
					result = 0;
				}
				return result;
			}
		}
		[Browsable(false)]
		public IWBaseRenderContext.TIWContainerContext ContainerContext
		{
			get
			{
				IWBaseRenderContext.TIWContainerContext result = null;
				result = fContainerContext;
				return result;
			}
			// Whatever context is assigned here is freed by Dispose; assigning a new one does not
			// free the previous one.
			[param: In]
			set
			{
				fContainerContext = value;
			}
		}
		[IndexerName("Component")]
		[Browsable(false)]
		public Component this[int AIndex]
		{
			get
			{
				Component result = null;
				result = GetComponent(AIndex);
				return result;
			}
		}
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		[return: TAliasType(typeof(TClassReference))]
		public TClassReference ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		[TMethod(TMethodKind.mkClassFunction)]
		public static string ClassName(MetaTIWContainerImplementation Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		[TMethod(TMethodKind.mkClassFunction)]
		public static bool ClassNameIs(MetaTIWContainerImplementation Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		[TMethod(TMethodKind.mkClassFunction)]
		[return: TAliasType(typeof(TClassReference))]
		public static TClassReference ClassParent(MetaTIWContainerImplementation Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		[TMethod(TMethodKind.mkClassFunction)]
		public static Type ClassInfo(MetaTIWContainerImplementation Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		[TMethod(TMethodKind.mkClassFunction)]
		public static bool InheritsFrom(MetaTIWContainerImplementation Self, TClassReference AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		[TMethod(TMethodKind.mkClassFunction)]
		public static MemberInfo MethodAddress(MetaTIWContainerImplementation Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		[TMethod(TMethodKind.mkClassFunction)]
		public static string MethodName(MetaTIWContainerImplementation Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}
}
