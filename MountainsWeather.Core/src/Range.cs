/*
 * Mountain ranges with implicit values 0 to 6; reordering the members changes those values.
 */
namespace MountainsWeather.Core
{
    public enum Range
    {
        TatryPolskie,
        TatrySłowackie,
        Fatry,
        Bieszczady,
        Pieniny,
        Sudety,
        Beskidy
    }
}
