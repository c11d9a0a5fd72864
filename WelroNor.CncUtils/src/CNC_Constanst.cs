/*
 * Supplies three shared parameter-name strings as static fields that any code can reassign.
 */
namespace WelroNor.CncUtils
{
    public static class CNC_Constanst
    {
        public static string Parameter_CNC_Type = "CNC Type";
        public static string Parameter_CNC_Nailing = "CNC Nailing";
        public static string Parameter_Build_in_Place = "Build in Place";
    }
}
