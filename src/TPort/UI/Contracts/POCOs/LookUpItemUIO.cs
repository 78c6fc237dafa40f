namespace TPort.UI.Contracts.POCOs
{
    /// <summary>
    /// A name and value pair for lookup lists.
    /// </summary>
    public class LookUpItemUIO
    {
        /// <summary>
        /// The text shown in a lookup list.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Typed as object, so a value type is boxed. The reader must cast it back to the type that
        /// was stored.
        /// </summary>
        public object Value { get; set; }
    }
}
