namespace PririNo
{
    public enum BannerType
    {
    }
}
