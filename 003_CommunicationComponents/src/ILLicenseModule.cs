/// <summary>
/// Holds no state; its public constructor does nothing beyond creating an instance.
/// </summary>
internal class ILLicenseModule
{
  public ILLicenseModule()
  {
  }
}
