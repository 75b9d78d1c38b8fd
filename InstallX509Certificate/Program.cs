/*
 * Adds a certificate file from the working directory to the local machine's trusted publisher
 * store, returning 0, or -2 if the file is missing and -1 on any other failure.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.IO;

namespace InstallX509Certificate
{
    class Program
    {
        static int Main(string[] args)
        {
            int rc = 0;
            X509Store store = new X509Store(StoreName.TrustedPublisher, StoreLocation.LocalMachine);

            try
            {
                // The relative path resolves against the current working directory, and a missing
                // file is caught by the FileNotFoundException handler.
                X509Certificate2 certificateToAdd = new X509Certificate2(
                    "AgilentCredentials.cer",
                    (string)null,
                    X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.PersistKeySet);
                store.Open(OpenFlags.ReadWrite);
                store.Add(certificateToAdd);
            }
            catch (FileNotFoundException fnfEx)
            {
                Console.WriteLine("Could not read certificate file: {0}", fnfEx.Message);
                rc = -2;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Could not add certificate: {0}", ex.Message);
                rc = -1;
            }
            finally
            {
                // Runs on every path, even when loading the file or Open failed.
                store.Close();
            }

            return rc;
        }
    }
}
