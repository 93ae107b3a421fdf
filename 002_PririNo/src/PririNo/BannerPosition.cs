namespace PririNo
{
    public enum BannerPosition
    {
    }
}
