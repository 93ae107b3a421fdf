namespace PririNo
{
    public class PlatformSettings
    {
    }
}
