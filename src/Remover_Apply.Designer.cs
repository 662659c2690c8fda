namespace BelraTro
{
}
