namespace WebInfusionUtils
{
    /// <summary>
    /// The value type of a store dialog field.
    /// </summary>
    public enum ItemChoiceType
    {
        String,
        Date
    }
}
