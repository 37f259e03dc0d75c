/// <summary>
/// Declares an internal type with no fields, methods or behavior.
/// </summary>
internal class InternalModule
{
}
