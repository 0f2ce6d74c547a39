namespace ClientServerCommon
{
}
