/*
 * Loads and saves an object's public properties as key/value pairs in the appSettings section of a
 * configuration file whose path a subclass supplies through GetConfPath. Loading and saving both
 * use reflection over the concrete type's public properties. Each property is matched to a key of
 * the same name, and array properties and properties marked SkipThis are skipped. The constructor
 * performs a full load, so the settings are filled as soon as an instance exists. If GetConfPath
 * is not overridden, the error is shown in a message box and nothing is loaded or saved.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Configuration;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;
using System.Runtime.Versioning;

namespace CommonControls.Configuration
{
    /// <summary>
    /// Subclasses declare settings as public properties. Non-array types that Convert.ChangeType or
    /// Enum.Parse can build from a string can round-trip through Load and Save.
    /// </summary>
    public abstract class CommonAppSettings : ICommonAppSettings
    {
        /// <summary>
        /// SkipThis keeps this reference out of the reflection loops, so it is never read from or
        /// written to the file.
        /// </summary>
        [SkipThis]
        public ICommonAppSettings ThisReference { set; get; }

        /// <summary>
        /// The constructor calls Load, which runs the subclass's GetConfPath override before the
        /// subclass constructor body has run. That override must therefore not depend on state set
        /// in that body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected CommonAppSettings()
        {
            Load();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ParsedVersionString(string version)
        {
            if (string.IsNullOrWhiteSpace(version)) return version;
            var verArray = version.Split(new char[] { '.' });
            string result = verArray[0] + '.';
            var numOfPeriod = version.Count(s => s == '.');
            int index = 1;
            // Null, blank and one-period inputs such as "1.2" come back unchanged. A string with
            // no period also returns unchanged here, even though result was already built above.
            if (verArray.Count() <= 1 || numOfPeriod <= 1) return version;
            while (index < verArray.Length)
            {
                result += verArray[index];
                index++;
            }
            return result;
        }

        /// <summary>
        /// Any get or set of either property throws. SkipThis is what stops Load and Save from
        /// reaching them through reflection.
        /// </summary>
        [SkipThis]
        public string WorkingFolderName { get { throw new Exception("The CommonAppSettings implementing class must override its WorkingFolderName to provide an unchanging, unique foldername for use by OpenFileDialog, SaveFileDialog..."); } set { throw new Exception("The CommonAppSettings implementing class must override its WorkingFolderName to provide an unchanging, unique foldername for use by OpenFileDialog, SaveFileDialog..."); } }
        [SkipThis]
        public string VersionInfo { get { throw new Exception("The CommonAppSettings implementing class must override its VersionInfo to provide the version number to be display in the About box, such as " + Application.ProductVersion); } set { throw new Exception("The CommonAppSettings implementing class must override its VersionInfo to provide the version number to be display in the About box, such as " + Application.ProductVersion); } }
        /// <summary>
        /// The base version throws ConfigurationNotImplementedException. LoadPropertyOf and
        /// SavePropertyOf catch it and report it instead of letting it propagate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string GetConfPath()
        {
            throw new ConfigurationNotImplementedException("GetConfPath");
        }

        /// <summary>
        /// Load the specified setting only, reading the property name from the lambda. Use Load() to load all.
        /// <para>Example: 
        /// <code>
        /// public partial class FormEditor : Form
        /// {
        ///     public FormEditor()
        ///     {
        ///         InitializeComponent();
        ///         PlotSetting.LoadMemberOnly(() => PlotSetting.ExecutableOnly);
        ///         PlotSetting.LoadMemberOnly(() => ExecutableOnly);
        ///     }
        /// }
        /// </code>
        /// </para>
        /// </summary>
        /// <param name="propertyNameLambda">A lambda selecting the non-array property to Load.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void LoadMemberOnly(Expression<Func<object>> propertyNameLambda)
        {
            // Only the member's name is used, so both lambda forms in the example above select the
            // same property on this instance.
            MemberExpression memberExpression;
            // A value-type property boxed to object arrives wrapped in a Convert node, so the
            // member expression is taken from its operand.
            if (propertyNameLambda.Body is UnaryExpression)
            {
                var unaryExpression = propertyNameLambda.Body as UnaryExpression;
                memberExpression = unaryExpression.Operand as MemberExpression;
            }
            else
            {
                memberExpression = propertyNameLambda.Body as MemberExpression;
            }
            // A lambda whose body is not a member access, such as a method call, silently loads
            // nothing.
            if (memberExpression != null)
            {
                LoadPropertyOf(memberExpression.Member.Name);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Load()
        {
            LoadPropertyOf(null);
        }
        /// <summary>
        /// A null propertyName loads every eligible property; otherwise only the property with that
        /// exact name is loaded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadPropertyOf(string propertyName)
        {
            object value;
            try
            {
                var exePath = GetConfPath();
                var fileMap = new ExeConfigurationFileMap { ExeConfigFilename = exePath };
                var cfg = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);
                string setting = null;
                // Properties marked DoNotSave are still loaded here; that attribute only affects
                // saving.
                foreach (var propertyInfo in this.GetType().GetProperties())
                {
                    if (propertyName != null)
                    {
                        if (propertyName != propertyInfo.Name) continue;
                    }
                    if (IsMarkedSkipThis(propertyInfo)) continue;
                    if (propertyInfo.PropertyType.IsArray) continue;
                    // A key that is present in the file takes priority. A missing key falls
                    // through to the property's DefaultValueAttribute, if it has one.
                    if (cfg != null && cfg.AppSettings != null && cfg.AppSettings.Settings != null && cfg.AppSettings.Settings[propertyInfo.Name] != null)
                    {
                        setting = cfg.AppSettings.Settings[propertyInfo.Name].Value;
                        if (setting == null) continue;
                        // For example, "5" for an int property becomes 5, and an enum property
                        // takes a member name. If conversion fails, the exception is swallowed and
                        // the property keeps its current value.
                        try
                        {
                            if (propertyInfo.PropertyType.IsEnum)
                            {
                                value = Enum.Parse(propertyInfo.PropertyType, setting);
                                propertyInfo.SetValue(this, value, null);
                            }
                            else propertyInfo.SetValue(this, Convert.ChangeType(setting, propertyInfo.PropertyType), null);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else
                    {
                        // Applied only when the key is absent, so a key that is present but
                        // invalid does not reset the property to its default.
                        foreach (Attribute attrib in propertyInfo.GetCustomAttributes(true))
                        {
                            if (attrib is DefaultValueAttribute)
                            {
                                value = (attrib as DefaultValueAttribute).Value;
                                try
                                {
                                    // DateTime properties never take a default from the attribute,
                                    // so they keep whatever value they already hold.
                                    if (propertyInfo.PropertyType.Name != typeof(DateTime).Name)
                                        propertyInfo.SetValue(this, value, null);
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                    }
                }
            }
            catch (ConfigurationNotImplementedException e)
            {
                // Only the missing-override case is caught; other errors, such as an unreadable
                // file, propagate to the caller.
                MessageBox.Show(e.Message, "Informational Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Same as Load: it rereads every eligible property from the file.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void ReLoad()
        {
            Load();
        }

        /// <summary>
        /// Extracts the property name from the lambda the same way LoadMemberOnly does, then saves
        /// only that property.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SaveMemberOnly(Expression<Func<object>> propertyNameLambda)
        {
            MemberExpression memberExpression;
            if (propertyNameLambda.Body is UnaryExpression)
            {
                var unaryExpression = propertyNameLambda.Body as UnaryExpression;
                memberExpression = unaryExpression.Operand as MemberExpression;
            }
            else
            {
                memberExpression = propertyNameLambda.Body as MemberExpression;
            }
            if (memberExpression != null)
            {
                SavePropertyOf(memberExpression.Member.Name);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Save()
        {
            SavePropertyOf(null);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SavePropertyOf(string propertyName)
        {
            try
            {
                string exePath = GetConfPath();
                string dirname;
                ExeConfigurationFileMap fileMap;
                System.Configuration.Configuration cfg;
                PropertyInfo[] props;
                PropertyInfo propertyInfo;
                object value;

                // Creating the folder first lets the configuration file be written on first save.
                dirname = Path.GetDirectoryName(exePath);
                if (!Directory.Exists(dirname))
                {
                    Directory.CreateDirectory(dirname);
                }
                fileMap = new ExeConfigurationFileMap();
                fileMap.ExeConfigFilename = exePath;
                cfg = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);
                props = this.GetType().GetProperties();
                for (var index = 0; index < props.Length; index++)
                {
                    propertyInfo = props[index];
                    if (propertyInfo.PropertyType.IsArray == true)
                    {
                        continue;
                    }
                    if (propertyName != null)
                    {
                        if (propertyName != propertyInfo.Name) continue;
                    }
                    if (IsMarkedSkipThis(propertyInfo)) continue;
                    if (IsMarkedDoNotSave(propertyInfo)) continue;
                    // Removing the existing key before adding means the key ends up holding only
                    // the current value.
                    if (cfg != null && cfg.AppSettings != null && cfg.AppSettings.Settings != null && cfg.AppSettings.Settings[propertyInfo.Name] != null)
                    {
                        cfg.AppSettings.Settings.Remove(propertyInfo.Name);
                    }

                    value = propertyInfo.GetValue(this, null);
                    // A null property value leaves its key removed, so the next Load falls back to
                    // the DefaultValueAttribute.
                    if (value == null) continue;
                    // Values are stored as ToString text, which is the text that
                    // Convert.ChangeType or Enum.Parse reads back in LoadPropertyOf.
                    if (cfg != null && cfg.AppSettings != null && cfg.AppSettings.Settings != null) cfg.AppSettings.Settings.Add(propertyInfo.Name, value.ToString());
                }
                // Modified mode writes only the changes made to this configuration object.
                cfg.Save(ConfigurationSaveMode.Modified);
                // Discards the cached appSettings section so that later ConfigurationManager reads
                // go back to disk.
                ConfigurationManager.RefreshSection("appSettings");
            }
            catch (ConfigurationNotImplementedException e)
            {
                MessageBox.Show(e.Message, "Informational Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Checks attributes including inherited ones, so a SkipThis on an overridden base property
        /// still counts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsMarkedSkipThis(PropertyInfo pi)
        {
            bool returnValue = false;
            var list = pi.GetCustomAttributes(true);
            for (var index = 0; index < list.Length; index++)
            {
                var i = list[index];
                if (i is SkipThisAttribute)
                {
                    returnValue = true;
                    break;
                }
            }
            return returnValue;
        }
        /// <summary>
        /// Same inherited-attribute scan as IsMarkedSkipThis, but for DoNotSave. It is used only by
        /// SavePropertyOf.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsMarkedDoNotSave(PropertyInfo pi)
        {
            bool returnValue = false;
            var list = pi.GetCustomAttributes(true);
            for (var index = 0; index < list.Length; index++)
            {
                var i = list[index];
                if (i is DoNotSaveAttribute)
                {
                    returnValue = true;
                    break;
                }
            }
            return returnValue;
        }
    }
}
