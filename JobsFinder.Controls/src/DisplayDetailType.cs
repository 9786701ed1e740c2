/*
 * Names two detail kinds, job and company, as distinct enumeration values.
 */
using JobsFinder.Utilities;


namespace JobsFinder.Controls
{
    public enum DisplayDetailType
    {
        JobDetail,
        CompanyDetail
    }
}
