namespace TPort.UI.Contracts.POCOs
{
    /// <summary>
    /// This UIO is used to describe the relay function with a text and an int.
    /// </summary>
    public class RelayFunctionUIO
    {
        /// <summary>
        /// The type of the relay is: 1: lock, 2: unlock, 3: both, ... 
        /// </summary>
        public int Type { get; set; }
        /// <summary>
        /// The description as a text representing the number. 
        /// </summary>
        public string Description { get; set; }
    }
}
