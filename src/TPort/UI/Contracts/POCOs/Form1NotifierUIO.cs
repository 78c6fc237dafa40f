namespace TPort.UI.Contracts.POCOs
{
    /// <summary>
    /// This Notifier is for now not used anymore since it is easier to use the specialized notifier
    /// for the process wait form
    /// </summary>
    public class Form1NotifierUIO
    {
        /// <summary>
        /// Free text of the notification. It is unrelated to IsActive.
        /// </summary>
        public string Message { get; set; }
        private bool _isActive;
        /// <summary>
        /// Read only from outside. Only Start and Stop change it, and it is false until Start is
        /// called.
        /// </summary>
        public bool IsActive
        {
            get { return _isActive; }
        }

        public void Start()
        {
            _isActive = true;
        }

        public void Stop()
        {
            _isActive = false;
        }
    }
}
