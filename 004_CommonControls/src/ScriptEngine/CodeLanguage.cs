namespace CommonControls.ScriptEngine
{
    public enum CodeLanguage
    {
        CSharp,
        VBNet
    }

    /// <summary>
    /// Receives an expression and the source generated around it.
    /// </summary>
    public delegate void CodeOutputHandler(string code, string generatedSource);
}
