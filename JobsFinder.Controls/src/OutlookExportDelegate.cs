using JobsFinder.BusinessEntities;

namespace JobsFinder.Controls
{
}
