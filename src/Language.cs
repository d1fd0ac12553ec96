/*
 * Nine languages; by declaration order English is 0 through Italian 8.
 */
namespace Crysis_Wars_Launcher
{
    public enum Language
    {
        English,
        Spanish,
        Russian,
        German,
        Polish,
        Czech,
        French,
        Hungarian,
        Italian
    }
}
