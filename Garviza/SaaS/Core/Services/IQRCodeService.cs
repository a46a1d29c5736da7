/*
 * Decodes a QR code from image bytes into its text asynchronously.
 */
using System.Threading.Tasks;

namespace Garviza.SaaS.Core.Services
{
    public interface IQRCodeService
    {
        Task<string> Decode(byte[] imageData);
    }
}
