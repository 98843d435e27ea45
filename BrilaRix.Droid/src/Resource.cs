#pragma warning disable 1591

namespace BrilaRix.Droid
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource
	{
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public static void UpdateIdValues()
		{
			global::MvvmCross.Binding.Droid.Resource.Attribute.MvxBind = global::BrilaRix.Droid.Resource.Attribute.MvxBind;
			global::MvvmCross.Binding.Droid.Resource.Attribute.MvxDropDownItemTemplate = global::BrilaRix.Droid.Resource.Attribute.MvxDropDownItemTemplate;
			global::MvvmCross.Binding.Droid.Resource.Attribute.MvxGroupItemTemplate = global::BrilaRix.Droid.Resource.Attribute.MvxGroupItemTemplate;
			global::MvvmCross.Binding.Droid.Resource.Attribute.MvxItemTemplate = global::BrilaRix.Droid.Resource.Attribute.MvxItemTemplate;
			global::MvvmCross.Binding.Droid.Resource.Attribute.MvxLang = global::BrilaRix.Droid.Resource.Attribute.MvxLang;
			global::MvvmCross.Binding.Droid.Resource.Attribute.MvxSource = global::BrilaRix.Droid.Resource.Attribute.MvxSource;
			global::MvvmCross.Binding.Droid.Resource.Attribute.MvxTemplate = global::BrilaRix.Droid.Resource.Attribute.MvxTemplate;
			global::MvvmCross.Binding.Droid.Resource.Id.MvvmCrossTagId = global::BrilaRix.Droid.Resource.Id.MvvmCrossTagId;
			global::MvvmCross.Binding.Droid.Resource.Id.MvxBindingTagUnique = global::BrilaRix.Droid.Resource.Id.MvxBindingTagUnique;
			global::MvvmCross.Binding.Droid.Resource.Styleable.MvxBinding = global::BrilaRix.Droid.Resource.Styleable.MvxBinding;
			global::MvvmCross.Binding.Droid.Resource.Styleable.MvxBinding_MvxBind = global::BrilaRix.Droid.Resource.Styleable.MvxBinding_MvxBind;
			global::MvvmCross.Binding.Droid.Resource.Styleable.MvxBinding_MvxLang = global::BrilaRix.Droid.Resource.Styleable.MvxBinding_MvxLang;
			global::MvvmCross.Binding.Droid.Resource.Styleable.MvxControl = global::BrilaRix.Droid.Resource.Styleable.MvxControl;
			global::MvvmCross.Binding.Droid.Resource.Styleable.MvxControl_MvxTemplate = global::BrilaRix.Droid.Resource.Styleable.MvxControl_MvxTemplate;
			global::MvvmCross.Binding.Droid.Resource.Styleable.MvxExpandableListView = global::BrilaRix.Droid.Resource.Styleable.MvxExpandableListView;
			global::MvvmCross.Binding.Droid.Resource.Styleable.MvxExpandableListView_MvxGroupItemTemplate = global::BrilaRix.Droid.Resource.Styleable.MvxExpandableListView_MvxGroupItemTemplate;
			global::MvvmCross.Binding.Droid.Resource.Styleable.MvxImageView = global::BrilaRix.Droid.Resource.Styleable.MvxImageView;
			global::MvvmCross.Binding.Droid.Resource.Styleable.MvxImageView_MvxSource = global::BrilaRix.Droid.Resource.Styleable.MvxImageView_MvxSource;
			global::MvvmCross.Binding.Droid.Resource.Styleable.MvxListView = global::BrilaRix.Droid.Resource.Styleable.MvxListView;
			global::MvvmCross.Binding.Droid.Resource.Styleable.MvxListView_MvxDropDownItemTemplate = global::BrilaRix.Droid.Resource.Styleable.MvxListView_MvxDropDownItemTemplate;
			global::MvvmCross.Binding.Droid.Resource.Styleable.MvxListView_MvxItemTemplate = global::BrilaRix.Droid.Resource.Styleable.MvxListView_MvxItemTemplate;
			global::MvvmCross.Droid.FullFragging.Resource.Attribute.MvxBind = global::BrilaRix.Droid.Resource.Attribute.MvxBind;
			global::MvvmCross.Droid.FullFragging.Resource.Attribute.MvxDropDownItemTemplate = global::BrilaRix.Droid.Resource.Attribute.MvxDropDownItemTemplate;
			global::MvvmCross.Droid.FullFragging.Resource.Attribute.MvxGroupItemTemplate = global::BrilaRix.Droid.Resource.Attribute.MvxGroupItemTemplate;
			global::MvvmCross.Droid.FullFragging.Resource.Attribute.MvxItemTemplate = global::BrilaRix.Droid.Resource.Attribute.MvxItemTemplate;
			global::MvvmCross.Droid.FullFragging.Resource.Attribute.MvxLang = global::BrilaRix.Droid.Resource.Attribute.MvxLang;
			global::MvvmCross.Droid.FullFragging.Resource.Attribute.MvxSource = global::BrilaRix.Droid.Resource.Attribute.MvxSource;
			global::MvvmCross.Droid.FullFragging.Resource.Attribute.MvxTemplate = global::BrilaRix.Droid.Resource.Attribute.MvxTemplate;
			global::MvvmCross.Droid.FullFragging.Resource.Id.MvvmCrossTagId = global::BrilaRix.Droid.Resource.Id.MvvmCrossTagId;
			global::MvvmCross.Droid.FullFragging.Resource.Id.MvxBindingTagUnique = global::BrilaRix.Droid.Resource.Id.MvxBindingTagUnique;
			global::MvvmCross.Droid.FullFragging.Resource.Styleable.MvxBinding = global::BrilaRix.Droid.Resource.Styleable.MvxBinding;
			global::MvvmCross.Droid.FullFragging.Resource.Styleable.MvxBinding_MvxBind = global::BrilaRix.Droid.Resource.Styleable.MvxBinding_MvxBind;
			global::MvvmCross.Droid.FullFragging.Resource.Styleable.MvxBinding_MvxLang = global::BrilaRix.Droid.Resource.Styleable.MvxBinding_MvxLang;
			global::MvvmCross.Droid.FullFragging.Resource.Styleable.MvxControl = global::BrilaRix.Droid.Resource.Styleable.MvxControl;
			global::MvvmCross.Droid.FullFragging.Resource.Styleable.MvxControl_MvxTemplate = global::BrilaRix.Droid.Resource.Styleable.MvxControl_MvxTemplate;
			global::MvvmCross.Droid.FullFragging.Resource.Styleable.MvxExpandableListView = global::BrilaRix.Droid.Resource.Styleable.MvxExpandableListView;
			global::MvvmCross.Droid.FullFragging.Resource.Styleable.MvxExpandableListView_MvxGroupItemTemplate = global::BrilaRix.Droid.Resource.Styleable.MvxExpandableListView_MvxGroupItemTemplate;
			global::MvvmCross.Droid.FullFragging.Resource.Styleable.MvxImageView = global::BrilaRix.Droid.Resource.Styleable.MvxImageView;
			global::MvvmCross.Droid.FullFragging.Resource.Styleable.MvxImageView_MvxSource = global::BrilaRix.Droid.Resource.Styleable.MvxImageView_MvxSource;
			global::MvvmCross.Droid.FullFragging.Resource.Styleable.MvxListView = global::BrilaRix.Droid.Resource.Styleable.MvxListView;
			global::MvvmCross.Droid.FullFragging.Resource.Styleable.MvxListView_MvxDropDownItemTemplate = global::BrilaRix.Droid.Resource.Styleable.MvxListView_MvxDropDownItemTemplate;
			global::MvvmCross.Droid.FullFragging.Resource.Styleable.MvxListView_MvxItemTemplate = global::BrilaRix.Droid.Resource.Styleable.MvxListView_MvxItemTemplate;
			global::PCLCrypto.Resource.String.ApplicationName = global::BrilaRix.Droid.Resource.String.ApplicationName;
			global::PCLCrypto.Resource.String.Hello = global::BrilaRix.Droid.Resource.String.Hello;
			global::Syvotec.MobileFramework.Droid.Resource.Attribute.MvxBind = global::BrilaRix.Droid.Resource.Attribute.MvxBind;
			global::Syvotec.MobileFramework.Droid.Resource.Attribute.MvxDropDownItemTemplate = global::BrilaRix.Droid.Resource.Attribute.MvxDropDownItemTemplate;
			global::Syvotec.MobileFramework.Droid.Resource.Attribute.MvxGroupItemTemplate = global::BrilaRix.Droid.Resource.Attribute.MvxGroupItemTemplate;
			global::Syvotec.MobileFramework.Droid.Resource.Attribute.MvxItemTemplate = global::BrilaRix.Droid.Resource.Attribute.MvxItemTemplate;
			global::Syvotec.MobileFramework.Droid.Resource.Attribute.MvxLang = global::BrilaRix.Droid.Resource.Attribute.MvxLang;
			global::Syvotec.MobileFramework.Droid.Resource.Attribute.MvxSource = global::BrilaRix.Droid.Resource.Attribute.MvxSource;
			global::Syvotec.MobileFramework.Droid.Resource.Attribute.MvxTemplate = global::BrilaRix.Droid.Resource.Attribute.MvxTemplate;
			global::Syvotec.MobileFramework.Droid.Resource.Color.branco = global::BrilaRix.Droid.Resource.Color.branco;
			global::Syvotec.MobileFramework.Droid.Resource.Color.cinza = global::BrilaRix.Droid.Resource.Color.cinza;
			global::Syvotec.MobileFramework.Droid.Resource.Color.cinzaEscuro = global::BrilaRix.Droid.Resource.Color.cinzaEscuro;
			global::Syvotec.MobileFramework.Droid.Resource.Color.laranja = global::BrilaRix.Droid.Resource.Color.laranja;
			global::Syvotec.MobileFramework.Droid.Resource.Color.laranjaEscuro = global::BrilaRix.Droid.Resource.Color.laranjaEscuro;
			global::Syvotec.MobileFramework.Droid.Resource.Color.lilas = global::BrilaRix.Droid.Resource.Color.lilas;
			global::Syvotec.MobileFramework.Droid.Resource.Color.preto = global::BrilaRix.Droid.Resource.Color.preto;
			global::Syvotec.MobileFramework.Droid.Resource.Color.transparente = global::BrilaRix.Droid.Resource.Color.transparente;
			global::Syvotec.MobileFramework.Droid.Resource.Color.vermelho = global::BrilaRix.Droid.Resource.Color.vermelho;
			global::Syvotec.MobileFramework.Droid.Resource.Id.MvvmCrossTagId = global::BrilaRix.Droid.Resource.Id.MvvmCrossTagId;
			global::Syvotec.MobileFramework.Droid.Resource.Id.MvxBindingTagUnique = global::BrilaRix.Droid.Resource.Id.MvxBindingTagUnique;
			global::Syvotec.MobileFramework.Droid.Resource.String.btnEntrar = global::BrilaRix.Droid.Resource.String.btnEntrar;
			global::Syvotec.MobileFramework.Droid.Resource.String.btnRemover = global::BrilaRix.Droid.Resource.String.btnRemover;
			global::Syvotec.MobileFramework.Droid.Resource.String.btnSalvar = global::BrilaRix.Droid.Resource.String.btnSalvar;
			global::Syvotec.MobileFramework.Droid.Resource.String.txtDataNascimento = global::BrilaRix.Droid.Resource.String.txtDataNascimento;
			global::Syvotec.MobileFramework.Droid.Resource.String.txtEmail = global::BrilaRix.Droid.Resource.String.txtEmail;
			global::Syvotec.MobileFramework.Droid.Resource.String.txtNomeCompleto = global::BrilaRix.Droid.Resource.String.txtNomeCompleto;
			global::Syvotec.MobileFramework.Droid.Resource.String.txtSenha = global::BrilaRix.Droid.Resource.String.txtSenha;
			global::Syvotec.MobileFramework.Droid.Resource.Styleable.MvxBinding = global::BrilaRix.Droid.Resource.Styleable.MvxBinding;
			global::Syvotec.MobileFramework.Droid.Resource.Styleable.MvxBinding_MvxBind = global::BrilaRix.Droid.Resource.Styleable.MvxBinding_MvxBind;
			global::Syvotec.MobileFramework.Droid.Resource.Styleable.MvxBinding_MvxLang = global::BrilaRix.Droid.Resource.Styleable.MvxBinding_MvxLang;
			global::Syvotec.MobileFramework.Droid.Resource.Styleable.MvxControl = global::BrilaRix.Droid.Resource.Styleable.MvxControl;
			global::Syvotec.MobileFramework.Droid.Resource.Styleable.MvxControl_MvxTemplate = global::BrilaRix.Droid.Resource.Styleable.MvxControl_MvxTemplate;
			global::Syvotec.MobileFramework.Droid.Resource.Styleable.MvxExpandableListView = global::BrilaRix.Droid.Resource.Styleable.MvxExpandableListView;
			global::Syvotec.MobileFramework.Droid.Resource.Styleable.MvxExpandableListView_MvxGroupItemTemplate = global::BrilaRix.Droid.Resource.Styleable.MvxExpandableListView_MvxGroupItemTemplate;
			global::Syvotec.MobileFramework.Droid.Resource.Styleable.MvxImageView = global::BrilaRix.Droid.Resource.Styleable.MvxImageView;
			global::Syvotec.MobileFramework.Droid.Resource.Styleable.MvxImageView_MvxSource = global::BrilaRix.Droid.Resource.Styleable.MvxImageView_MvxSource;
			global::Syvotec.MobileFramework.Droid.Resource.Styleable.MvxListView = global::BrilaRix.Droid.Resource.Styleable.MvxListView;
			global::Syvotec.MobileFramework.Droid.Resource.Styleable.MvxListView_MvxDropDownItemTemplate = global::BrilaRix.Droid.Resource.Styleable.MvxListView_MvxDropDownItemTemplate;
			global::Syvotec.MobileFramework.Droid.Resource.Styleable.MvxListView_MvxItemTemplate = global::BrilaRix.Droid.Resource.Styleable.MvxListView_MvxItemTemplate;
			global::SQLite.Net.Platform.XamarinAndroid.Resource.String.ApplicationName = global::BrilaRix.Droid.Resource.String.ApplicationName;
			global::SQLite.Net.Platform.XamarinAndroid.Resource.String.Hello = global::BrilaRix.Droid.Resource.String.Hello;
		}
		
		public class Attribute
		{
			
			// aapt resource value: 0x7f010011
			public const int MvxBind = 2130771985;
			
			// aapt resource value: 0x7f010015
			public const int MvxDropDownItemTemplate = 2130771989;
			
			// aapt resource value: 0x7f010016
			public const int MvxGroupItemTemplate = 2130771990;
			
			// aapt resource value: 0x7f010014
			public const int MvxItemTemplate = 2130771988;
			
			// aapt resource value: 0x7f010012
			public const int MvxLang = 2130771986;
			
			// aapt resource value: 0x7f010017
			public const int MvxSource = 2130771991;
			
			// aapt resource value: 0x7f010013
			public const int MvxTemplate = 2130771987;
			
			// aapt resource value: 0x7f010003
			public const int adSize = 2130771971;
			
			// aapt resource value: 0x7f010004
			public const int adSizes = 2130771972;
			
			// aapt resource value: 0x7f010005
			public const int adUnitId = 2130771973;
			
			// aapt resource value: 0x7f010006
			public const int cardBackgroundColor = 2130771974;
			
			// aapt resource value: 0x7f010007
			public const int cardCornerRadius = 2130771975;
			
			// aapt resource value: 0x7f010008
			public const int cardElevation = 2130771976;
			
			// aapt resource value: 0x7f010009
			public const int cardMaxElevation = 2130771977;
			
			// aapt resource value: 0x7f01000b
			public const int cardPreventCornerOverlap = 2130771979;
			
			// aapt resource value: 0x7f01000a
			public const int cardUseCompatPadding = 2130771978;
			
			// aapt resource value: 0x7f010002
			public const int circleCrop = 2130771970;
			
			// aapt resource value: 0x7f01000c
			public const int contentPadding = 2130771980;
			
			// aapt resource value: 0x7f010010
			public const int contentPaddingBottom = 2130771984;
			
			// aapt resource value: 0x7f01000d
			public const int contentPaddingLeft = 2130771981;
			
			// aapt resource value: 0x7f01000e
			public const int contentPaddingRight = 2130771982;
			
			// aapt resource value: 0x7f01000f
			public const int contentPaddingTop = 2130771983;
			
			// aapt resource value: 0x7f010001
			public const int imageAspectRatio = 2130771969;
			
			// aapt resource value: 0x7f010000
			public const int imageAspectRatioAdjust = 2130771968;
			
			static Attribute()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute()
			{
			}
		}
		
		public class Color
		{
			
			// aapt resource value: 0x7f070005
			public const int branco = 2131165189;
			
			// aapt resource value: 0x7f070000
			public const int cardview_dark_background = 2131165184;
			
			// aapt resource value: 0x7f070001
			public const int cardview_light_background = 2131165185;
			
			// aapt resource value: 0x7f070002
			public const int cardview_shadow_end_color = 2131165186;
			
			// aapt resource value: 0x7f070003
			public const int cardview_shadow_start_color = 2131165187;
			
			// aapt resource value: 0x7f070007
			public const int cinza = 2131165191;
			
			// aapt resource value: 0x7f07001c
			public const int cinza_escuro = 2131165212;
			
			// aapt resource value: 0x7f070008
			public const int cinzaEscuro = 2131165192;
			
			// aapt resource value: 0x7f07001d
			public const int cor_alerta_project = 2131165213;
			
			// aapt resource value: 0x7f07001e
			public const int cor_progress_bar = 2131165214;
			
			// aapt resource value: 0x7f07000e
			public const int default_branco = 2131165198;
			
			// aapt resource value: 0x7f070010
			public const int default_cinza = 2131165200;
			
			// aapt resource value: 0x7f070014
			public const int default_cinzaDisabled = 2131165204;
			
			// aapt resource value: 0x7f070011
			public const int default_cinzaEscuro = 2131165201;
			
			// aapt resource value: 0x7f070012
			public const int default_cinzaPrimary = 2131165202;
			
			// aapt resource value: 0x7f070013
			public const int default_cinzaSecondary = 2131165203;
			
			// aapt resource value: 0x7f07000f
			public const int default_preto = 2131165199;
			
			// aapt resource value: 0x7f07000d
			public const int default_transparente = 2131165197;
			
			// aapt resource value: 0x7f070015
			public const int default_vermelho = 2131165205;
			
			// aapt resource value: 0x7f07001a
			public const int epmfast_bgWaitDialog = 2131165210;
			
			// aapt resource value: 0x7f070016
			public const int epmfast_lilas = 2131165206;
			
			// aapt resource value: 0x7f070019
			public const int epmfast_verde = 2131165209;
			
			// aapt resource value: 0x7f070017
			public const int epmfast_vermelho = 2131165207;
			
			// aapt resource value: 0x7f070018
			public const int epmfast_vermelhoEscuro = 2131165208;
			
			// aapt resource value: 0x7f07001b
			public const int fx_tab_textColor = 2131165211;
			
			// aapt resource value: 0x7f070009
			public const int laranja = 2131165193;
			
			// aapt resource value: 0x7f07000a
			public const int laranjaEscuro = 2131165194;
			
			// aapt resource value: 0x7f07000b
			public const int lilas = 2131165195;
			
			// aapt resource value: 0x7f070006
			public const int preto = 2131165190;
			
			// aapt resource value: 0x7f070004
			public const int transparente = 2131165188;
			
			// aapt resource value: 0x7f07000c
			public const int vermelho = 2131165196;
			
			static Color()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color()
			{
			}
		}
		
		public class Dimension
		{
			
			// aapt resource value: 0x7f080000
			public const int cardview_compat_inset_shadow = 2131230720;
			
			// aapt resource value: 0x7f080001
			public const int cardview_default_elevation = 2131230721;
			
			// aapt resource value: 0x7f080002
			public const int cardview_default_radius = 2131230722;
			
			// aapt resource value: 0x7f080008
			public const int fontBotaoCadastro = 2131230728;
			
			// aapt resource value: 0x7f080019
			public const int fontDefaultButton = 2131230745;
			
			// aapt resource value: 0x7f080018
			public const int fontDefaultButtonLarge = 2131230744;
			
			// aapt resource value: 0x7f080015
			public const int fontDefaultDetail = 2131230741;
			
			// aapt resource value: 0x7f080016
			public const int fontDefaultError = 2131230742;
			
			// aapt resource value: 0x7f080017
			public const int fontDefaultErrorSmall = 2131230743;
			
			// aapt resource value: 0x7f080012
			public const int fontDefaultExLarge = 2131230738;
			
			// aapt resource value: 0x7f08000d
			public const int fontDefaultExLargeSP = 2131230733;
			
			// aapt resource value: 0x7f080013
			public const int fontDefaultHeader = 2131230739;
			
			// aapt resource value: 0x7f08001b
			public const int fontDefaultHelper = 2131230747;
			
			// aapt resource value: 0x7f080011
			public const int fontDefaultLarge = 2131230737;
			
			// aapt resource value: 0x7f08000c
			public const int fontDefaultLargeSP = 2131230732;
			
			// aapt resource value: 0x7f080014
			public const int fontDefaultList = 2131230740;
			
			// aapt resource value: 0x7f080010
			public const int fontDefaultMedium = 2131230736;
			
			// aapt resource value: 0x7f08000b
			public const int fontDefaultMediumSP = 2131230731;
			
			// aapt resource value: 0x7f08000e
			public const int fontDefaultMicro = 2131230734;
			
			// aapt resource value: 0x7f080009
			public const int fontDefaultMicroSP = 2131230729;
			
			// aapt resource value: 0x7f08000f
			public const int fontDefaultSmall = 2131230735;
			
			// aapt resource value: 0x7f08000a
			public const int fontDefaultSmallSP = 2131230730;
			
			// aapt resource value: 0x7f08001a
			public const int fontDefaultTab = 2131230746;
			
			// aapt resource value: 0x7f080003
			public const int fontHeaderCadastro = 2131230723;
			
			// aapt resource value: 0x7f080004
			public const int fontItemCadastro = 2131230724;
			
			// aapt resource value: 0x7f08001e
			public const int marginDefault = 2131230750;
			
			// aapt resource value: 0x7f080021
			public const int marginDefaultButton = 2131230753;
			
			// aapt resource value: 0x7f080020
			public const int marginDefaultInformation = 2131230752;
			
			// aapt resource value: 0x7f08001f
			public const int marginItem = 2131230751;
			
			// aapt resource value: 0x7f080022
			public const int marginLateralBar = 2131230754;
			
			// aapt resource value: 0x7f08001d
			public const int paddingDefaultItem = 2131230749;
			
			// aapt resource value: 0x7f08001c
			public const int paddingDefaultList = 2131230748;
			
			// aapt resource value: 0x7f080005
			public const int paddingHeaderCadastro = 2131230725;
			
			// aapt resource value: 0x7f080006
			public const int paddingItemCadastro = 2131230726;
			
			// aapt resource value: 0x7f080007
			public const int paddingTextoItemCadastro = 2131230727;
			
			// aapt resource value: 0x7f080023
			public const int spaceFontDefaultError = 2131230755;
			
			// aapt resource value: 0x7f080024
			public const int widthLateralBarSlim = 2131230756;
			
			// aapt resource value: 0x7f080025
			public const int widthLateralBarThick = 2131230757;
			
			static Dimension()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension()
			{
			}
		}
		
		public class Drawable
		{
			
			// aapt resource value: 0x7f020000
			public const int CirculoVerdeShape = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int CirculoVermelhoShape = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int dot_not_selected = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int dot_selected = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int fx_btnPress_red_basic = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int fx_tab_Focused = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int fx_tab_nonFocused = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int fx_tab_Pressed = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int ic_call_black = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int ic_call_outline_red = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int ic_call_red = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int ic_email_red = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int ic_intro1 = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int ic_intro2 = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int ic_intro3 = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int ic_logo_app = 2130837519;
			
			// aapt resource value: 0x7f020018
			public const int ic_mail = 2130837528;
			
			// aapt resource value: 0x7f020010
			public const int ic_mail_outline_black = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int ic_mail_outline_red = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int ic_menu_barra = 2130837522;
			
			// aapt resource value: 0x7f020019
			public const int ic_phone = 2130837529;
			
			// aapt resource value: 0x7f020013
			public const int logo_syvotec = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int logo_syvotec_small512 = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int profile_empty_branco = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int splash = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int TabSelector = 2130837527;
			
			// aapt resource value: 0x7f02001a
			public const int white_dot = 2130837530;
			
			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable()
			{
			}
		}
		
		public class Id
		{
			
			// aapt resource value: 0x7f090025
			public const int AdMob = 2131296293;
			
			// aapt resource value: 0x7f090024
			public const int BannerLayout = 2131296292;
			
			// aapt resource value: 0x7f09002c
			public const int CenterLayout = 2131296300;
			
			// aapt resource value: 0x7f090007
			public const int Content = 2131296263;
			
			// aapt resource value: 0x7f09002d
			public const int ContentLayout = 2131296301;
			
			// aapt resource value: 0x7f090030
			public const int CostContentLayout = 2131296304;
			
			// aapt resource value: 0x7f09002e
			public const int CostLayout = 2131296302;
			
			// aapt resource value: 0x7f090032
			public const int CostResultLayout = 2131296306;
			
			// aapt resource value: 0x7f090033
			public const int CostTextLayout = 2131296307;
			
			// aapt resource value: 0x7f090038
			public const int CostValueLayout = 2131296312;
			
			// aapt resource value: 0x7f090057
			public const int EmailManagerIco = 2131296343;
			
			// aapt resource value: 0x7f090076
			public const int EmailOwnerIco = 2131296374;
			
			// aapt resource value: 0x7f09001d
			public const int FavoriteProjects = 2131296285;
			
			// aapt resource value: 0x7f09002b
			public const int LeftLayout = 2131296299;
			
			// aapt resource value: 0x7f09002a
			public const int MainLayout = 2131296298;
			
			// aapt resource value: 0x7f090052
			public const int ManagerContactDetailsLayout = 2131296338;
			
			// aapt resource value: 0x7f090055
			public const int ManagerContactEmailLayout = 2131296341;
			
			// aapt resource value: 0x7f090050
			public const int ManagerContactLayout = 2131296336;
			
			// aapt resource value: 0x7f090073
			public const int ManagerContactPhoneLayout = 2131296371;
			
			// aapt resource value: 0x7f09004e
			public const int ManagerContentLayout = 2131296334;
			
			// aapt resource value: 0x7f09004c
			public const int ManagerLayout = 2131296332;
			
			// aapt resource value: 0x7f090000
			public const int MvvmCrossTagId = 2131296256;
			
			// aapt resource value: 0x7f090001
			public const int MvxBindingTagUnique = 2131296257;
			
			// aapt resource value: 0x7f090056
			public const int PhoneManagerIco = 2131296342;
			
			// aapt resource value: 0x7f090074
			public const int PhoneOwnerIco = 2131296372;
			
			// aapt resource value: 0x7f090022
			public const int ProgressCircle = 2131296290;
			
			// aapt resource value: 0x7f090058
			public const int RightLayout = 2131296344;
			
			// aapt resource value: 0x7f090083
			public const int Sair = 2131296387;
			
			// aapt resource value: 0x7f09003f
			public const int ScheduleContentLayout = 2131296319;
			
			// aapt resource value: 0x7f09003d
			public const int ScheduleLayout = 2131296317;
			
			// aapt resource value: 0x7f090041
			public const int ScheduleResultLayout = 2131296321;
			
			// aapt resource value: 0x7f090042
			public const int ScheduleTextLayout = 2131296322;
			
			// aapt resource value: 0x7f090047
			public const int ScheduleValueLayout = 2131296327;
			
			// aapt resource value: 0x7f090082
			public const int SelectFavorites = 2131296386;
			
			// aapt resource value: 0x7f090013
			public const int ViewPager = 2131296275;
			
			// aapt resource value: 0x7f090084
			public const int action_configuracoes = 2131296388;
			
			// aapt resource value: 0x7f090085
			public const int action_settings = 2131296389;
			
			// aapt resource value: 0x7f090063
			public const int actualFinishDate = 2131296355;
			
			// aapt resource value: 0x7f090086
			public const int adMob = 2131296390;
			
			// aapt resource value: 0x7f090087
			public const int adMobLayout = 2131296391;
			
			// aapt resource value: 0x7f090088
			public const int adView = 2131296392;
			
			// aapt resource value: 0x7f090002
			public const int adjust_height = 2131296258;
			
			// aapt resource value: 0x7f090003
			public const int adjust_width = 2131296259;
			
			// aapt resource value: 0x7f090089
			public const int adsLayout = 2131296393;
			
			// aapt resource value: 0x7f09008a
			public const int background = 2131296394;
			
			// aapt resource value: 0x7f090029
			public const int bodyFrameLayout = 2131296297;
			
			// aapt resource value: 0x7f090081
			public const int btnCancel = 2131296385;
			
			// aapt resource value: 0x7f090067
			public const int btnChooseImage = 2131296359;
			
			// aapt resource value: 0x7f090069
			public const int btnCompletetask = 2131296361;
			
			// aapt resource value: 0x7f090018
			public const int btnNext = 2131296280;
			
			// aapt resource value: 0x7f090009
			public const int btnSave = 2131296265;
			
			// aapt resource value: 0x7f090014
			public const int btnSkip = 2131296276;
			
			// aapt resource value: 0x7f090068
			public const int btnTakePicture = 2131296360;
			
			// aapt resource value: 0x7f09006e
			public const int checkBoxComplete = 2131296366;
			
			// aapt resource value: 0x7f090005
			public const int chkBoxFavorito = 2131296261;
			
			// aapt resource value: 0x7f09008b
			public const int cloud = 2131296395;
			
			// aapt resource value: 0x7f09008c
			public const int container = 2131296396;
			
			// aapt resource value: 0x7f09008d
			public const int cost_color = 2131296397;
			
			// aapt resource value: 0x7f090012
			public const int description = 2131296274;
			
			// aapt resource value: 0x7f090015
			public const int dot1 = 2131296277;
			
			// aapt resource value: 0x7f090016
			public const int dot2 = 2131296278;
			
			// aapt resource value: 0x7f090017
			public const int dot3 = 2131296279;
			
			// aapt resource value: 0x7f09007e
			public const int edtTxtPassword = 2131296382;
			
			// aapt resource value: 0x7f09007a
			public const int edtTxtServerURL = 2131296378;
			
			// aapt resource value: 0x7f09007c
			public const int edtTxtUser = 2131296380;
			
			// aapt resource value: 0x7f09008e
			public const int emptyListTextView = 2131296398;
			
			// aapt resource value: 0x7f090062
			public const int finishDate = 2131296354;
			
			// aapt resource value: 0x7f09000b
			public const int headerFav1 = 2131296267;
			
			// aapt resource value: 0x7f09000c
			public const int headerFav2 = 2131296268;
			
			// aapt resource value: 0x7f090020
			public const int headerHome = 2131296288;
			
			// aapt resource value: 0x7f090070
			public const int headerTxtViewComplete = 2131296368;
			
			// aapt resource value: 0x7f09006f
			public const int headerTxtViewName = 2131296367;
			
			// aapt resource value: 0x7f09008f
			public const int history_list = 2131296399;
			
			// aapt resource value: 0x7f09004d
			public const int imageManager = 2131296333;
			
			// aapt resource value: 0x7f090065
			public const int imageTask = 2131296357;
			
			// aapt resource value: 0x7f090090
			public const int information_manager_email_icon = 2131296400;
			
			// aapt resource value: 0x7f090091
			public const int information_manager_phone_icon = 2131296401;
			
			// aapt resource value: 0x7f090092
			public const int information_manager_photo = 2131296402;
			
			// aapt resource value: 0x7f09000f
			public const int intro_background = 2131296271;
			
			// aapt resource value: 0x7f090011
			public const int introimage = 2131296273;
			
			// aapt resource value: 0x7f09001f
			public const int lLayoutHome = 2131296287;
			
			// aapt resource value: 0x7f09002f
			public const int lateralBarCost = 2131296303;
			
			// aapt resource value: 0x7f09003e
			public const int lateralBarSchedule = 2131296318;
			
			// aapt resource value: 0x7f090008
			public const int layoutFooter = 2131296264;
			
			// aapt resource value: 0x7f090093
			public const int layout_page = 2131296403;
			
			// aapt resource value: 0x7f090066
			public const int linearLayout1 = 2131296358;
			
			// aapt resource value: 0x7f090064
			public const int linearLayout2 = 2131296356;
			
			// aapt resource value: 0x7f090094
			public const int listv = 2131296404;
			
			// aapt resource value: 0x7f090023
			public const int lstViewHome = 2131296291;
			
			// aapt resource value: 0x7f090060
			public const int lstViewMilestones = 2131296352;
			
			// aapt resource value: 0x7f09000d
			public const int lstViewProjects = 2131296269;
			
			// aapt resource value: 0x7f090071
			public const int lstViewTasks = 2131296369;
			
			// aapt resource value: 0x7f090078
			public const int lstViewTeam = 2131296376;
			
			// aapt resource value: 0x7f090095
			public const int menuDetalharProjetoSair = 2131296405;
			
			// aapt resource value: 0x7f090096
			public const int menuDetalharProjetoSettings = 2131296406;
			
			// aapt resource value: 0x7f090097
			public const int my_tasks_list = 2131296407;
			
			// aapt resource value: 0x7f090098
			public const int next = 2131296408;
			
			// aapt resource value: 0x7f090080
			public const int nmbPckrUpdate = 2131296384;
			
			// aapt resource value: 0x7f090004
			public const int none = 2131296260;
			
			// aapt resource value: 0x7f090099
			public const int numberPicker = 2131296409;
			
			// aapt resource value: 0x7f09000a
			public const int rLayoutLista = 2131296266;
			
			// aapt resource value: 0x7f09001e
			public const int relativeLayout1 = 2131296286;
			
			// aapt resource value: 0x7f09009a
			public const int schedule_color = 2131296410;
			
			// aapt resource value: 0x7f090079
			public const int scrollView1 = 2131296377;
			
			// aapt resource value: 0x7f09009b
			public const int skip = 2131296411;
			
			// aapt resource value: 0x7f090061
			public const int startDate = 2131296353;
			
			// aapt resource value: 0x7f090028
			public const int tabTitle = 2131296296;
			
			// aapt resource value: 0x7f090027
			public const int tabsLayout = 2131296295;
			
			// aapt resource value: 0x7f09009c
			public const int tabsText = 2131296412;
			
			// aapt resource value: 0x7f090072
			public const int teamImage = 2131296370;
			
			// aapt resource value: 0x7f09009d
			public const int team_list = 2131296413;
			
			// aapt resource value: 0x7f09009e
			public const int textViewEmptyList = 2131296414;
			
			// aapt resource value: 0x7f090021
			public const int textViewErro = 2131296289;
			
			// aapt resource value: 0x7f09007f
			public const int textViewErroPassword = 2131296383;
			
			// aapt resource value: 0x7f09007b
			public const int textViewErroServerURL = 2131296379;
			
			// aapt resource value: 0x7f09007d
			public const int textViewErroUser = 2131296381;
			
			// aapt resource value: 0x7f090010
			public const int title = 2131296272;
			
			// aapt resource value: 0x7f090031
			public const int txtCostTitle = 2131296305;
			
			// aapt resource value: 0x7f09009f
			public const int txtDataSynchronized = 2131296415;
			
			// aapt resource value: 0x7f090054
			public const int txtManagerEmail = 2131296340;
			
			// aapt resource value: 0x7f090051
			public const int txtManagerName = 2131296337;
			
			// aapt resource value: 0x7f090053
			public const int txtManagerNumber = 2131296339;
			
			// aapt resource value: 0x7f09004f
			public const int txtManagerTitle = 2131296335;
			
			// aapt resource value: 0x7f090040
			public const int txtScheduleTitle = 2131296320;
			
			// aapt resource value: 0x7f090059
			public const int txtTaskName = 2131296345;
			
			// aapt resource value: 0x7f090035
			public const int txtViewActualCost = 2131296309;
			
			// aapt resource value: 0x7f09003a
			public const int txtViewActualCostValue = 2131296314;
			
			// aapt resource value: 0x7f090049
			public const int txtViewActualScheduleValue = 2131296329;
			
			// aapt resource value: 0x7f090044
			public const int txtViewAcutalSchedule = 2131296324;
			
			// aapt resource value: 0x7f09005a
			public const int txtViewBaseline = 2131296346;
			
			// aapt resource value: 0x7f090036
			public const int txtViewBaselineCost = 2131296310;
			
			// aapt resource value: 0x7f09003b
			public const int txtViewBaselineCostValue = 2131296315;
			
			// aapt resource value: 0x7f090045
			public const int txtViewBaselineSchedule = 2131296325;
			
			// aapt resource value: 0x7f09004a
			public const int txtViewBaselineScheduleValue = 2131296330;
			
			// aapt resource value: 0x7f09005d
			public const int txtViewBaselineValue = 2131296349;
			
			// aapt resource value: 0x7f090075
			public const int txtViewContactValue = 2131296373;
			
			// aapt resource value: 0x7f090034
			public const int txtViewCost = 2131296308;
			
			// aapt resource value: 0x7f090039
			public const int txtViewCostValue = 2131296313;
			
			// aapt resource value: 0x7f090077
			public const int txtViewEmailValue = 2131296375;
			
			// aapt resource value: 0x7f09006c
			public const int txtViewFinal = 2131296364;
			
			// aapt resource value: 0x7f09006d
			public const int txtViewFinishDate = 2131296365;
			
			// aapt resource value: 0x7f09005b
			public const int txtViewForecast = 2131296347;
			
			// aapt resource value: 0x7f09005e
			public const int txtViewForecastValue = 2131296350;
			
			// aapt resource value: 0x7f09006a
			public const int txtViewInicio = 2131296362;
			
			// aapt resource value: 0x7f090006
			public const int txtViewName = 2131296262;
			
			// aapt resource value: 0x7f09001c
			public const int txtViewProjectCostDays = 2131296284;
			
			// aapt resource value: 0x7f09001b
			public const int txtViewProjectCostMoney = 2131296283;
			
			// aapt resource value: 0x7f090019
			public const int txtViewProjectName = 2131296281;
			
			// aapt resource value: 0x7f09001a
			public const int txtViewProjectPercentCompleted = 2131296282;
			
			// aapt resource value: 0x7f090043
			public const int txtViewSchedule = 2131296323;
			
			// aapt resource value: 0x7f090048
			public const int txtViewScheduleValue = 2131296328;
			
			// aapt resource value: 0x7f09006b
			public const int txtViewStartDate = 2131296363;
			
			// aapt resource value: 0x7f09005c
			public const int txtViewVariation = 2131296348;
			
			// aapt resource value: 0x7f090037
			public const int txtViewVariationCost = 2131296311;
			
			// aapt resource value: 0x7f09003c
			public const int txtViewVariationCostValue = 2131296316;
			
			// aapt resource value: 0x7f090046
			public const int txtViewVariationSchedule = 2131296326;
			
			// aapt resource value: 0x7f09004b
			public const int txtViewVariationScheduleValue = 2131296331;
			
			// aapt resource value: 0x7f09005f
			public const int txtViewVariationValue = 2131296351;
			
			// aapt resource value: 0x7f09000e
			public const int txtViewVazio = 2131296270;
			
			// aapt resource value: 0x7f090026
			public const int txtWaitDialog = 2131296294;
			
			// aapt resource value: 0x7f0900a0
			public const int viewpager = 2131296416;
			
			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id()
			{
			}
		}
		
		public class Integer
		{
			
			// aapt resource value: 0x7f050000
			public const int google_play_services_version = 2131034112;
			
			static Integer()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer()
			{
			}
		}
		
		public class Layout
		{
			
			// aapt resource value: 0x7f030015
			public const int ActivityProjectSettings = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int ActivitySettings = 2130903062;
			
			// aapt resource value: 0x7f030000
			public const int FavoriteProjectItem = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int FavoriteProjectsView = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int IntroItem_1 = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int IntroItem_2 = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int IntroItem_3 = 2130903044;
			
			// aapt resource value: 0x7f030017
			public const int IntroPage1 = 2130903063;
			
			// aapt resource value: 0x7f030018
			public const int IntroPage2 = 2130903064;
			
			// aapt resource value: 0x7f030019
			public const int IntroPage3 = 2130903065;
			
			// aapt resource value: 0x7f030005
			public const int IntroView = 2130903045;
			
			// aapt resource value: 0x7f03001a
			public const int MainIntro = 2130903066;
			
			// aapt resource value: 0x7f030006
			public const int MyProjectsItem = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int MyProjectsView = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int MyProjectsWaitDialog = 2130903048;
			
			// aapt resource value: 0x7f03001b
			public const int Page_MeusProjetos = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public const int Page_MyProjects = 2130903068;
			
			// aapt resource value: 0x7f030009
			public const int ProjectDetailsTab = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int ProjectDetailsView = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int ProjectInformationView = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int ProjectMilestoneItem = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int ProjectMilestonesView = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int ProjectMyTasksDialog = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int ProjectMyTasksItem = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int ProjectMyTasksView = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int ProjectTeamItem = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int ProjectTeamView = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int SettingsView = 2130903059;
			
			// aapt resource value: 0x7f03001d
			public const int SplashPage = 2130903069;
			
			// aapt resource value: 0x7f030014
			public const int SplashScreen = 2130903060;
			
			// aapt resource value: 0x7f03001e
			public const int Tab = 2130903070;
			
			// aapt resource value: 0x7f03001f
			public const int TabProject_milestones = 2130903071;
			
			// aapt resource value: 0x7f030020
			public const int TabProject_MyTasks = 2130903072;
			
			// aapt resource value: 0x7f030021
			public const int TabProject_Team = 2130903073;
			
			// aapt resource value: 0x7f030022
			public const int TabProjectInformation = 2130903074;
			
			// aapt resource value: 0x7f030023
			public const int view_my_projects_waiting_dialog = 2130903075;
			
			// aapt resource value: 0x7f030024
			public const int view_project_task_dialog = 2130903076;
			
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout()
			{
			}
		}
		
		public class Menu
		{
			
			// aapt resource value: 0x7f0a0000
			public const int menu = 2131361792;
			
			// aapt resource value: 0x7f0a0001
			public const int menu_show_settings = 2131361793;
			
			// aapt resource value: 0x7f0a0002
			public const int OverflowDetailProjectView = 2131361794;
			
			static Menu()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu()
			{
			}
		}
		
		public class String
		{
			
			// aapt resource value: 0x7f040057
			public const int aparelhoTesteJalreroKey = 2130968663;
			
			// aapt resource value: 0x7f04000a
			public const int ApplicationName = 2130968586;
			
			// aapt resource value: 0x7f040009
			public const int Hello = 2130968585;
			
			// aapt resource value: 0x7f040005
			public const int accept = 2130968581;
			
			// aapt resource value: 0x7f040025
			public const int actual = 2130968613;
			
			// aapt resource value: 0x7f040026
			public const int actual_ = 2130968614;
			
			// aapt resource value: 0x7f040027
			public const int actualFinishDate = 2130968615;
			
			// aapt resource value: 0x7f040028
			public const int actualFinishDate_ = 2130968616;
			
			// aapt resource value: 0x7f040001
			public const int auth_google_play_services_client_facebook_display_name = 2130968577;
			
			// aapt resource value: 0x7f040000
			public const int auth_google_play_services_client_google_display_name = 2130968576;
			
			// aapt resource value: 0x7f04001c
			public const int bannerID = 2130968604;
			
			// aapt resource value: 0x7f040029
			public const int baseline = 2130968617;
			
			// aapt resource value: 0x7f04002a
			public const int baseline_ = 2130968618;
			
			// aapt resource value: 0x7f04004b
			public const int btnCancel = 2130968651;
			
			// aapt resource value: 0x7f04004c
			public const int btnChooseImage = 2130968652;
			
			// aapt resource value: 0x7f04004e
			public const int btnCompletetask = 2130968654;
			
			// aapt resource value: 0x7f04000b
			public const int btnEntrar = 2130968587;
			
			// aapt resource value: 0x7f04000d
			public const int btnRemover = 2130968589;
			
			// aapt resource value: 0x7f04000c
			public const int btnSalvar = 2130968588;
			
			// aapt resource value: 0x7f04004f
			public const int btnSave = 2130968655;
			
			// aapt resource value: 0x7f04004d
			public const int btnTakePicture = 2130968653;
			
			// aapt resource value: 0x7f040002
			public const int common_google_play_services_unknown_issue = 2130968578;
			
			// aapt resource value: 0x7f04002b
			public const int complete = 2130968619;
			
			// aapt resource value: 0x7f04002c
			public const int cost = 2130968620;
			
			// aapt resource value: 0x7f04002d
			public const int cost_ = 2130968621;
			
			// aapt resource value: 0x7f040008
			public const int create_calendar_message = 2130968584;
			
			// aapt resource value: 0x7f040007
			public const int create_calendar_title = 2130968583;
			
			// aapt resource value: 0x7f040024
			public const int dataSynchronized = 2130968612;
			
			// aapt resource value: 0x7f040006
			public const int decline = 2130968582;
			
			// aapt resource value: 0x7f04001d
			public const int deviceTestID = 2130968605;
			
			// aapt resource value: 0x7f040041
			public const int favoritesProjects = 2130968641;
			
			// aapt resource value: 0x7f04002e
			public const int finish = 2130968622;
			
			// aapt resource value: 0x7f04003d
			public const int finish_ = 2130968637;
			
			// aapt resource value: 0x7f04002f
			public const int finishDate = 2130968623;
			
			// aapt resource value: 0x7f040030
			public const int finishDate_ = 2130968624;
			
			// aapt resource value: 0x7f040031
			public const int forecast = 2130968625;
			
			// aapt resource value: 0x7f040032
			public const int forecast_ = 2130968626;
			
			// aapt resource value: 0x7f040016
			public const int helperFavoriteProjects = 2130968598;
			
			// aapt resource value: 0x7f040018
			public const int helperMyProjects = 2130968600;
			
			// aapt resource value: 0x7f040017
			public const int helperSettings = 2130968599;
			
			// aapt resource value: 0x7f04001b
			public const int hintPassword = 2130968603;
			
			// aapt resource value: 0x7f040019
			public const int hintServerURL = 2130968601;
			
			// aapt resource value: 0x7f04001a
			public const int hintUser = 2130968602;
			
			// aapt resource value: 0x7f040033
			public const int information = 2130968627;
			
			// aapt resource value: 0x7f040048
			public const int introDescription1 = 2130968648;
			
			// aapt resource value: 0x7f040049
			public const int introDescription2 = 2130968649;
			
			// aapt resource value: 0x7f04004a
			public const int introDescription3 = 2130968650;
			
			// aapt resource value: 0x7f040045
			public const int introTitle1 = 2130968645;
			
			// aapt resource value: 0x7f040046
			public const int introTitle2 = 2130968646;
			
			// aapt resource value: 0x7f040047
			public const int introTitle3 = 2130968647;
			
			// aapt resource value: 0x7f04003e
			public const int logout = 2130968638;
			
			// aapt resource value: 0x7f040034
			public const int name = 2130968628;
			
			// aapt resource value: 0x7f040035
			public const int name_ = 2130968629;
			
			// aapt resource value: 0x7f040052
			public const int password = 2130968658;
			
			// aapt resource value: 0x7f040056
			public const int passwordRequired = 2130968662;
			
			// aapt resource value: 0x7f040043
			public const int projectManager = 2130968643;
			
			// aapt resource value: 0x7f040042
			public const int projectName = 2130968642;
			
			// aapt resource value: 0x7f040040
			public const int projectOnlineSettings = 2130968640;
			
			// aapt resource value: 0x7f040038
			public const int schedule = 2130968632;
			
			// aapt resource value: 0x7f040039
			public const int schedule_ = 2130968633;
			
			// aapt resource value: 0x7f04003f
			public const int selectFavorites = 2130968639;
			
			// aapt resource value: 0x7f040050
			public const int serverURL = 2130968656;
			
			// aapt resource value: 0x7f040054
			public const int serverURLRequired = 2130968660;
			
			// aapt resource value: 0x7f04003c
			public const int start_ = 2130968636;
			
			// aapt resource value: 0x7f04003a
			public const int startDate = 2130968634;
			
			// aapt resource value: 0x7f04003b
			public const int startDate_ = 2130968635;
			
			// aapt resource value: 0x7f040004
			public const int store_picture_message = 2130968580;
			
			// aapt resource value: 0x7f040003
			public const int store_picture_title = 2130968579;
			
			// aapt resource value: 0x7f040023
			public const int synchronizingData = 2130968611;
			
			// aapt resource value: 0x7f040012
			public const int tabInformation = 2130968594;
			
			// aapt resource value: 0x7f040013
			public const int tabMilestones = 2130968595;
			
			// aapt resource value: 0x7f040015
			public const int tabMyTasks = 2130968597;
			
			// aapt resource value: 0x7f040014
			public const int tabTeam = 2130968596;
			
			// aapt resource value: 0x7f040058
			public const int TestGalaxResolution = 2130968664;
			
			// aapt resource value: 0x7f040011
			public const int txtDataNascimento = 2130968593;
			
			// aapt resource value: 0x7f04000f
			public const int txtEmail = 2130968591;
			
			// aapt resource value: 0x7f04001f
			public const int txtFavoriteProjectsEmpty = 2130968607;
			
			// aapt resource value: 0x7f04001e
			public const int txtListaProjectsVazio = 2130968606;
			
			// aapt resource value: 0x7f040020
			public const int txtMilestonesEmpty = 2130968608;
			
			// aapt resource value: 0x7f040022
			public const int txtMyTasksEmpty = 2130968610;
			
			// aapt resource value: 0x7f04000e
			public const int txtNomeCompleto = 2130968590;
			
			// aapt resource value: 0x7f040010
			public const int txtSenha = 2130968592;
			
			// aapt resource value: 0x7f040021
			public const int txtTeamEmpty = 2130968609;
			
			// aapt resource value: 0x7f040053
			public const int updateDataAfter = 2130968659;
			
			// aapt resource value: 0x7f040051
			public const int user = 2130968657;
			
			// aapt resource value: 0x7f040055
			public const int userRequired = 2130968661;
			
			// aapt resource value: 0x7f040036
			public const int variation = 2130968630;
			
			// aapt resource value: 0x7f040037
			public const int variation_ = 2130968631;
			
			// aapt resource value: 0x7f040044
			public const int welcome = 2130968644;
			
			static String()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String()
			{
			}
		}
		
		public class Style
		{
			
			// aapt resource value: 0x7f060002
			public const int Base_CardView = 2131099650;
			
			// aapt resource value: 0x7f060001
			public const int CardView = 2131099649;
			
			// aapt resource value: 0x7f060003
			public const int CardView_Dark = 2131099651;
			
			// aapt resource value: 0x7f060004
			public const int CardView_Light = 2131099652;
			
			// aapt resource value: 0x7f06000b
			public const int DatePickerEpmFastTheme = 2131099659;
			
			// aapt resource value: 0x7f06000c
			public const int DatePickerEpmFastThemeDialog = 2131099660;
			
			// aapt resource value: 0x7f060013
			public const int Divider = 2131099667;
			
			// aapt resource value: 0x7f060015
			public const int EditTextCadastro = 2131099669;
			
			// aapt resource value: 0x7f060005
			public const int EpmFast = 2131099653;
			
			// aapt resource value: 0x7f060009
			public const int EpmFast_ActionBar_TitleTextStyle = 2131099657;
			
			// aapt resource value: 0x7f060007
			public const int EpmFast_ActionBarStyle = 2131099655;
			
			// aapt resource value: 0x7f060008
			public const int EpmFast_ButtonOverflow = 2131099656;
			
			// aapt resource value: 0x7f06000a
			public const int EpmFast_NoTitle = 2131099658;
			
			// aapt resource value: 0x7f060017
			public const int EspacoTextViewCadastroRequired = 2131099671;
			
			// aapt resource value: 0x7f06000d
			public const int ImageView = 2131099661;
			
			// aapt resource value: 0x7f06000e
			public const int ImageView2 = 2131099662;
			
			// aapt resource value: 0x7f06000f
			public const int ImageView3 = 2131099663;
			
			// aapt resource value: 0x7f060010
			public const int ImageViewTab = 2131099664;
			
			// aapt resource value: 0x7f060012
			public const int LayoutTab = 2131099666;
			
			// aapt resource value: 0x7f060014
			public const int TextViewCadastro = 2131099668;
			
			// aapt resource value: 0x7f060016
			public const int TextViewCadastroRequired = 2131099670;
			
			// aapt resource value: 0x7f060011
			public const int TextViewTab = 2131099665;
			
			// aapt resource value: 0x7f060000
			public const int Theme_IAPTheme = 2131099648;
			
			// aapt resource value: 0x7f060006
			public const int Theme_Splash = 2131099654;
			
			// aapt resource value: 0x7f06001b
			public const int defaultHeader = 2131099675;
			
			// aapt resource value: 0x7f06001c
			public const int defaultHelper = 2131099676;
			
			// aapt resource value: 0x7f06001d
			public const int defaultTextViewErro = 2131099677;
			
			// aapt resource value: 0x7f06001a
			public const int defaultTxtViewErroCadastro = 2131099674;
			
			// aapt resource value: 0x7f060021
			public const int dialogButton = 2131099681;
			
			// aapt resource value: 0x7f060019
			public const int editTextCadastro = 2131099673;
			
			// aapt resource value: 0x7f06001e
			public const int lateralBarSlim = 2131099678;
			
			// aapt resource value: 0x7f06001f
			public const int lateralBarThick = 2131099679;
			
			// aapt resource value: 0x7f060018
			public const int layoutCamposCadastro = 2131099672;
			
			// aapt resource value: 0x7f060020
			public const int redButton = 2131099680;
			
			static Style()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style()
			{
			}
		}
		
		public class Styleable
		{
			// aapt resource value: { 0x7f010003,0x7f010004,0x7f010005 }
			public static int[] AdsAttrs = new int[] {
					2130771971,
					2130771972,
					2130771973};
			public const int AdsAttrs_adSize = 0;
			public const int AdsAttrs_adSizes = 1;
			public const int AdsAttrs_adUnitId = 2;
			
			// aapt resource value: { 0x101013f, 0x1010140, 0x7f010006, 0x7f010007, 0x7f010008, 0x7f010009, 0x7f01000a, 0x7f01000b, 0x7f01000c, 0x7f01000d, 0x7f01000e, 0x7f01000f, 0x7f010010 }
			public static int[] CardView = new int[] {
					16843071,
					16843072,
					2130771974,
					2130771975,
					2130771976,
					2130771977,
					2130771978,
					2130771979,
					2130771980,
					2130771981,
					2130771982,
					2130771983,
					2130771984};
			public const int CardView_android_minHeight = 1;
			public const int CardView_android_minWidth = 0;
			public const int CardView_cardBackgroundColor = 2;
			public const int CardView_cardCornerRadius = 3;
			public const int CardView_cardElevation = 4;
			public const int CardView_cardMaxElevation = 5;
			public const int CardView_cardPreventCornerOverlap = 7;
			public const int CardView_cardUseCompatPadding = 6;
			public const int CardView_contentPadding = 8;
			public const int CardView_contentPaddingBottom = 12;
			public const int CardView_contentPaddingLeft = 9;
			public const int CardView_contentPaddingRight = 10;
			public const int CardView_contentPaddingTop = 11;
			
			// aapt resource value: { 0x7f010000, 0x7f010001, 0x7f010002 }
			public static int[] LoadingImageView = new int[] {
					2130771968,
					2130771969,
					2130771970};
			public const int LoadingImageView_circleCrop = 2;
			public const int LoadingImageView_imageAspectRatio = 1;
			public const int LoadingImageView_imageAspectRatioAdjust = 0;
			
			// aapt resource value: { 0x7f010011, 0x7f010012 }
			public static int[] MvxBinding = new int[] {
					2130771985,
					2130771986};
			public const int MvxBinding_MvxBind = 0;
			public const int MvxBinding_MvxLang = 1;
			
			// aapt resource value: 0x7f010013
			public static int[] MvxControl = new int[] {
					2130771987};
			public const int MvxControl_MvxTemplate = 0;
			
			// aapt resource value: 0x7f010016
			public static int[] MvxExpandableListView = new int[] {
					2130771990};
			public const int MvxExpandableListView_MvxGroupItemTemplate = 0;
			
			// aapt resource value: 0x7f010017
			public static int[] MvxImageView = new int[] {
					2130771991};
			public const int MvxImageView_MvxSource = 0;
			
			// aapt resource value: { 0x7f010014, 0x7f010015 }
			public static int[] MvxListView = new int[] {
					2130771988,
					2130771989};
			public const int MvxListView_MvxDropDownItemTemplate = 1;
			public const int MvxListView_MvxItemTemplate = 0;
			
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
