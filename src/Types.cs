/*
 * Shared enums for steel grade, concrete grade and earthquake level, with UserDefine and None used
 * as extra choices.
 */
namespace Algorithm
{
    public enum SteelBarType
    {
        HPB300 = 0,
        HRB335,
        HRB400,
        HRB500,
        UserDefine
    }
    public enum ConcreteType
    {
        C15 = 0,
        C20,
        C25,
        C30,
        C35,
        C40,
        C45,
        C50,
        C55,
        C60,
        C65,
        C70,
        C75,
        C80,
        /// <summary>
        /// C10 comes after C80, so its underlying value is 14 and the numeric order does not follow
        /// strength.
        /// </summary>
        C10,
        UserDefine
    }
    public enum EarthquakeType
    {
        One,
        Two,
        Three,
        Four,
        None
    }
}
