namespace V
{
    /// <summary>
    /// The rules TypeInferenceRuleAttribute names.
    /// </summary>
    public enum TypeInferenceRules
    {
        /// <summary>
        /// T is inferred from the typeof(T) argument.
        /// </summary>
        TypeArg,
    }
}
