/*
 * Page display settings a page view reads when it renders: font size, bold, inverted colors,
 * translated text on or off, and a read-only page count.
 */
namespace Alvonix.Droid.Objects.Interfaces
{
   public interface IProjectPageActions
    {
       int FontSize
       {
           get;
           set;
       }
       int TotalPages
       {
           get;
       }
       bool IsUseTranslatedText
       {
           get;
           set;
       }
       bool IsBold
       {
           get;
           set;
       }
       bool IsInvertColors
       {
           get;
           set;
       }
    }
}
