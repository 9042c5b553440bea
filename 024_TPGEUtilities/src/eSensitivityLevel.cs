/*
 * Each SensitivityLevelN has the value N. Zero, the default value, is NoTCASSensitivityLevel.
 */
namespace TPGEUtilities
{
    public enum eSensitivityLevel
    {
        NoTCASSensitivityLevel,
        SensitivityLevel1, SensitivityLevel2, SensitivityLevel3, SensitivityLevel4, SensitivityLevel5, SensitivityLevel6, SensitivityLevel7
    }
}
