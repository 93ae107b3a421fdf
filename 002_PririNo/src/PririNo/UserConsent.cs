namespace PririNo
{
    public enum UserConsent
    {
    }
}
