using com.weldanix.annotation;

namespace com.weldanix.corgi.protocol
{
}
