namespace DrasaRia.Common
{
}
