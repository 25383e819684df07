using System.Data.SqlTypes;

namespace SYNETIX
{
    /// <summary>
    /// 프로젝트 관련 설정
    /// </summary>
    internal class ProjectSettings
    {
        /// <summary>
        /// Fixed at build time with no setters, so changing a flag means editing these initial
        /// values.
        /// </summary>
        static private bool bUsingInstaller = true;
        /// <summary>
        /// While false, the tool list disables Setting for tools in F_MODE.
        /// </summary>
        static private bool bParamFmode = false;
        static private bool bWTCheckMode = false;
        static private string strBaseVer = "ver.1.06.01";

        public static bool UsingInstaller
        {
            get { return bUsingInstaller; }
        }
        public static bool ParamFmode
        {
            get { return bParamFmode; }
        }
        public static bool WTCheckMode
        {
            get { return bWTCheckMode; }
        }

        /// <summary>
        /// 설치 프로그램에 명시된 버젼
        /// </summary>
        public static string BaseVersion
        {
            get { return strBaseVer; }
        }
    }
}
