using System;
using System.Linq.Expressions;

namespace CommonControls.Configuration
{
    /// <summary>
    /// The settings members that the communication and licence controls use, implemented by
    /// CommonAppSettings.
    /// </summary>
    public interface ICommonAppSettings
    {
        string VersionInfo { get; set; }
        void SaveMemberOnly(Expression<Func<object>> propertyNameLambda);
    }
}
