using System.Configuration;

namespace RoboTools.Properties
{
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
	internal sealed class Settings : ApplicationSettingsBase
	{
		private static Settings defaultInstance;

		public static Settings Default
		{
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
			{
				return Settings.defaultInstance;
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Configuration.UserScopedSetting, global::System.Configuration.DefaultSettingValueAttribute("")]
		public string Culture
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
			{
                return (string)this["Culture"];
			}
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
			{
                this["Culture"] = value;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute, global::System.Configuration.DefaultSettingValueAttribute("False"), global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public bool First
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
			{
                return (bool)this["First"];
			}
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
			{
                this["First"] = value;
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Configuration.UserScopedSetting, global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool OnTop
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
			{
				return (bool)this["OnTop"];
			}
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
			{
                this["OnTop"] = value;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute, global::System.Configuration.DefaultSettingValueAttribute("True"), global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public bool Opacity
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
			{
                return (bool)this["Opacity"];
			}
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
			{
                this["Opacity"] = value;
			}
		}

		[global::System.Configuration.DefaultSettingValueAttribute("True"), global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Configuration.UserScopedSetting]
		public bool ToolTips
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
			{
                return (bool)this["ToolTips"];
			}
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
			{
                this["ToolTips"] = value;
			}
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Settings()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static Settings()
        {
            Settings.defaultInstance = (RoboTools.Properties.Settings)ApplicationSettingsBase.Synchronized(new RoboTools.Properties.Settings());
        }
    }
}
