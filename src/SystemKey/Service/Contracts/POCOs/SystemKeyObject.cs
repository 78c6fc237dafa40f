namespace SystemKey.Service.Contracts.POCOs
{
    /// <summary>
    /// One system key as stored in its JSON key file; AesKey is kept encrypted.
    /// </summary>
    public class SystemKeyObject
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Remark { get; set; }
        public string AesKey { get; set; }
    }
}
