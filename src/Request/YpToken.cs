namespace Open.Yp.Request
{
    /// <summary>
    /// The auth_token that a signed-in user's calls carry.
    /// </summary>
    public class YpToken
    {
        public string Value { get; set; }
    }
}
