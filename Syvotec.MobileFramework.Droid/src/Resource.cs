#pragma warning disable 1591

namespace Syvotec.MobileFramework.Droid
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource
	{
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public partial class Attribute
		{
			
			// aapt resource value: 0x7f010000
			public static int MvxBind = 2130771968;
			
			// aapt resource value: 0x7f010004
			public static int MvxDropDownItemTemplate = 2130771972;
			
			// aapt resource value: 0x7f010005
			public static int MvxGroupItemTemplate = 2130771973;
			
			// aapt resource value: 0x7f010003
			public static int MvxItemTemplate = 2130771971;
			
			// aapt resource value: 0x7f010001
			public static int MvxLang = 2130771969;
			
			// aapt resource value: 0x7f010006
			public static int MvxSource = 2130771974;
			
			// aapt resource value: 0x7f010002
			public static int MvxTemplate = 2130771970;
			
			static Attribute()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute()
			{
			}
		}
		
		public partial class Color
		{
			
			// aapt resource value: 0x7f020000
			public static int branco = 2130837504;
			
			// aapt resource value: 0x7f020001
			public static int cinza = 2130837505;
			
			// aapt resource value: 0x7f020002
			public static int cinzaEscuro = 2130837506;
			
			// aapt resource value: 0x7f020003
			public static int laranja = 2130837507;
			
			// aapt resource value: 0x7f020004
			public static int laranjaEscuro = 2130837508;
			
			// aapt resource value: 0x7f020005
			public static int lilas = 2130837509;
			
			// aapt resource value: 0x7f020006
			public static int preto = 2130837510;
			
			// aapt resource value: 0x7f020007
			public static int transparente = 2130837511;
			
			// aapt resource value: 0x7f020008
			public static int vermelho = 2130837512;
			
			static Color()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color()
			{
			}
		}
		
		public partial class Id
		{
			
			// aapt resource value: 0x7f030000
			public static int MvvmCrossTagId = 2130903040;
			
			// aapt resource value: 0x7f030001
			public static int MvxBindingTagUnique = 2130903041;
			
			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id()
			{
			}
		}
		
		public partial class String
		{
			
			// aapt resource value: 0x7f040000
			public static int btnEntrar = 2130968576;
			
			// aapt resource value: 0x7f040001
			public static int btnRemover = 2130968577;
			
			// aapt resource value: 0x7f040002
			public static int btnSalvar = 2130968578;
			
			// aapt resource value: 0x7f040003
			public static int txtDataNascimento = 2130968579;
			
			// aapt resource value: 0x7f040004
			public static int txtEmail = 2130968580;
			
			// aapt resource value: 0x7f040005
			public static int txtNomeCompleto = 2130968581;
			
			// aapt resource value: 0x7f040006
			public static int txtSenha = 2130968582;
			
			static String()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String()
			{
			}
		}
		
		public partial class Styleable
		{
			
			// aapt resource value: { 0x7f010000, 0x7f010001 }
			public static int[] MvxBinding = new int[] {
					2130771968,
					2130771969};
			
			// aapt resource value: 0
			public static int MvxBinding_MvxBind = 0;
			
			// aapt resource value: 1
			public static int MvxBinding_MvxLang = 1;
			
			// aapt resource value: { 0x7f010002 }
			public static int[] MvxControl = new int[] {
					2130771970};
			
			// aapt resource value: 0
			public static int MvxControl_MvxTemplate = 0;
			
			// aapt resource value: { 0x7f010005 }
			public static int[] MvxExpandableListView = new int[] {
					2130771973};
			
			// aapt resource value: 0
			public static int MvxExpandableListView_MvxGroupItemTemplate = 0;
			
			// aapt resource value: { 0x7f010006 }
			public static int[] MvxImageView = new int[] {
					2130771974};
			
			// aapt resource value: 0
			public static int MvxImageView_MvxSource = 0;
			
			// aapt resource value: { 0x7f010003, 0x7f010004 }
			public static int[] MvxListView = new int[] {
					2130771971,
					2130771972};
			
			// aapt resource value: 1
			public static int MvxListView_MvxDropDownItemTemplate = 1;
			
			// aapt resource value: 0
			public static int MvxListView_MvxItemTemplate = 0;
			
			static Styleable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable()
			{
			}
		}
	}
}
#pragma warning restore 1591
