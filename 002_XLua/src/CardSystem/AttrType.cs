namespace CardSystem
{
}
