
namespace com.weldanix.corgi.protocol
{
}
