using System.Drawing.Imaging;
using Borland.Vcl;
using IWNETFileParser;

namespace IWGIF
{
}
