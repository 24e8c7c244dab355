/*
 * Exposes JSON encryption to COM clients: a caller sets Json, calls Encryption, then reads EncJson
 * on success or ErrorCode and ErrorMessage on failure.
 */
namespace ColorEncrypt
{
    using System;
    using System.Runtime.InteropServices;

    // Interface
    [Guid("5342C8A4-BB01-4EBF-B5E7-ADB32CD308AF")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IEnc
    {
        int ErrorCode { get; set; }
        string ErrorMessage { get; set; }
        string Json { get; set; }
        string EncJson { get; set; }
        void Encryption();
    }

    [Guid("DEE1AC78-8B07-4677-803D-9ABFE4413A13")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class Enc : IEnc
    {


        #region Destructor
        /// <summary>
        /// 소멸자
        /// </summary>
        ~Enc()
        {

        }
        #endregion

        #region Property
        public int ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
        public string Json { get; set; }
        #endregion
        #region Test
        public string EncJson { get; set; }
        #endregion

        /// <summary>
        /// Json 암호화
        /// </summary>
        public void Encryption()
        {
            // ErrorCode is reset on every call, but ErrorMessage is not, so a message from an
            // earlier failure remains after a later success.
            this.ErrorCode = 0;

            try
            {
                RenkliEncryption.RenkliEncryptor rl = new RenkliEncryption.RenkliEncryptor();

                this.EncJson = rl.Encrypt(this.Json);
            }
            catch (Exception ex)
            {
                // On failure EncJson is left untouched, so it may still hold a previous call's
                // result; 1 is the only failure code set here.
                this.ErrorCode = 1;
                this.ErrorMessage = ex.Message;
            }
        }
    }
}
