namespace JobsFinder.Controls
{
}
