/*
 * Adjusts Windows access control so the built-in Users group can work with an installed I/O
 * library. It grants Users read, write and delete rights over a registry key tree and Modify
 * rights over two common application-data folders. It also removes a Users FullControl allow rule
 * from the install base directory. Main runs these steps in a fixed order inside one try block, so
 * the first failure stops the rest and becomes exit code -2. Each Change or Restrict method reads
 * the object's current rules, adds or removes one rule for the BuiltinUsers SID, and writes the
 * result back. It then recurses into subkeys, or into subdirectories and then files, leaving files
 * with certain extensions unchanged.
 */
using System;
using System.IO;
using Microsoft.Win32;
using System.Security.AccessControl;
using System.Security.Principal;

namespace ChangeIOLSSecurity
{
    class ChangeIOLSSecurity
    {
        static int Main(string[] args)
        {
            RegistryKey local;
            RegistryKey reg;
            string baseDir;
            DirectoryInfo di;

            String commonAppdataFolder;
            DirectoryInfo info;

            String commonProgsamFolder;
            DirectoryInfo info2;

            // Any argument ends the run before anything is changed, because both branches return
            // on the first element. "/R" gives -1 and anything else gives -2. So {"/R", "x"}
            // returns -1, and {"/r"} returns -2 because the comparison is case-sensitive. Only an
            // empty argument list reaches the security changes.
            foreach ( string arg in args )
            {
                // Restriction Mode
                if ( arg == "/R" )
                {
                    return -1;
                }

                return -2;
            }

            // Every step below shares this one try block. If a registry key is missing, OpenSubKey
            // returns null and the next call throws. That, like any access failure part-way
            // through a recursion, lands in the catch with earlier changes already written.
            try
            {
                local = Registry.LocalMachine;

                // Modify IO Config Registry
                reg = local.OpenSubKey( @"SOFTWARE\Agilent\IO Libraries\CurrentVersion", true );
                // The key was opened writable above because ChangeRegistrySecurity writes its ACL
                // and also opens every subkey writable. The whole subtree is updated before this
                // key is closed.
                ChangeRegistrySecurity( reg );
                reg.Close();

                // Modify Base Directory
                reg = local.OpenSubKey( @"SOFTWARE\Agilent\IO Libraries Suite\CurrentVersion" );
                // The key is opened read-only since only the BaseDir value is read. If the value
                // is absent, the cast yields null and Directory.Exists(null) returns false, so the
                // exception below is thrown.
                baseDir = (string)reg.GetValue( "BaseDir" );
                reg.Close();

                if (!Directory.Exists(baseDir))
                {
                    throw new ApplicationException("ChangeIOLSSecurity : IO Libraries Suite base directory does not exist: " + baseDir);
                }

                di = new DirectoryInfo(baseDir);
                // The base directory tree is restricted rather than granted. Users get no new
                // rights here; instead a matching Users FullControl allow rule is removed from it,
                // its subdirectories and its non-excluded files.
                RestrictDirectorySecurity( di );

                // Modify Common Appdata Folder
                commonAppdataFolder = Environment.GetFolderPath( Environment.SpecialFolder.CommonApplicationData ) + @"\Agilent\Agilent IO Libraries";
                
                // Both common application-data folders are optional, so an absent one is skipped
                // silently, unlike the base directory.
                if ( Directory.Exists( commonAppdataFolder ) )
                {
                    info = new DirectoryInfo( commonAppdataFolder );
                    ChangeDirectorySecurity( info );
                }

                // Modify Sample Program Folder
                commonProgsamFolder = Environment.GetFolderPath( Environment.SpecialFolder.CommonApplicationData ) + @"\Agilent\Agilent IO Libraries Programming Samples";
                if ( Directory.Exists( commonProgsamFolder ) )
                {
                    info2 = new DirectoryInfo( commonProgsamFolder );
                    ChangeDirectorySecurity( info2 );
                }
            }
            catch
            {
                // Any exception from any step maps to -2, the same code an unrecognized argument
                // returns.
                return -2;
            }
            
            // Zero means every step finished, including the optional folders when they exist.
            return 0;
        }

        /// <summary>
        /// Grants BuiltinUsers ReadKey, WriteKey and Delete on the key, with container and object
        /// inheritance, then repeats this depth-first on each subkey. The key must be open for
        /// writing, since SetAccessControl writes to it.
        /// </summary>
        public static void ChangeRegistrySecurity( RegistryKey key )
        {
            RegistrySecurity rs = key.GetAccessControl();
            RegistrySecurity newRs = new RegistrySecurity();

            SecurityIdentifier user = new SecurityIdentifier( WellKnownSidType.BuiltinUsersSid, null);
            RegistryAccessRule rule = new RegistryAccessRule( user
                , RegistryRights.ReadKey | RegistryRights.WriteKey | RegistryRights.Delete
                , InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit
                , PropagationFlags.None
                , AccessControlType.Allow );

            // When the ACL is not in canonical order, the rule is not added to the object that was
            // read. Instead, every explicit and inherited rule, resolved to account names, is
            // copied into a fresh RegistrySecurity, and the new rule is added there.
            if ( rs.AreAccessRulesCanonical == false )
            {
                // Need to reproduce entire rule set to get around this `SYSTEM' bug
                foreach ( RegistryAccessRule oldRule in rs.GetAccessRules( true, true, typeof( System.Security.Principal.NTAccount ) ) )
                {
                    newRs.AddAccessRule( oldRule );
                }
                
                newRs.AddAccessRule( rule );
                key.SetAccessControl( newRs );

                // Repeat the same to prevent failing at verbose mode of NI IO Monitor
                key.SetAccessControl( newRs );
            }
            else
            {
                rs.AddAccessRule( rule );
                key.SetAccessControl( rs );
            }


            // Each child is opened writable and closed after its whole subtree is done, so only
            // one handle per depth level is open at a time.
            foreach ( String child in key.GetSubKeyNames() )
            {
                RegistryKey childKey = key.OpenSubKey( child, true );
                ChangeRegistrySecurity( childKey );
                childKey.Close();
            }
        }

        /// <summary>
        /// Same pattern as ChangeRegistrySecurity, applied to folders. It grants Users Modify with
        /// container and object inheritance, then recurses into subdirectories before handling this
        /// folder's files. Each file passes through the extension filter in ChangeFileSecurity.
        /// </summary>
        public static void ChangeDirectorySecurity( DirectoryInfo dir )
        {
            DirectorySecurity ds = dir.GetAccessControl();
            DirectorySecurity newDs = new DirectorySecurity();

            SecurityIdentifier user = new SecurityIdentifier( WellKnownSidType.BuiltinUsersSid, null );
            FileSystemAccessRule rule = new FileSystemAccessRule( user
                , FileSystemRights.Modify
                , InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit
                , PropagationFlags.None
                , AccessControlType.Allow );

            if ( ds.AreAccessRulesCanonical == false )
            {
                // Need to reproduce entire rule set to get around this `SYSTEM' bug
                foreach ( FileSystemAccessRule oldRule in ds.GetAccessRules( true, true, typeof( System.Security.Principal.NTAccount ) ) )
                {
                    newDs.AddAccessRule( oldRule );
                }

                newDs.AddAccessRule( rule );
                dir.SetAccessControl( newDs );
                // Written twice, matching the repeated write in the registry and file branches.
                dir.SetAccessControl( newDs );                
            }
            else
            {
                ds.AddAccessRule( rule );
                dir.SetAccessControl( ds );
            }

            foreach ( DirectoryInfo child in dir.GetDirectories() )
            {
                ChangeDirectorySecurity( child );
            }

            foreach ( FileInfo child in dir.GetFiles() )
            {
                ChangeFileSecurity( child );
            }
        }

        public static void ChangeFileSecurity( FileInfo file )
        {
            // Extension matching is exact and case-sensitive, so "setup.exe" is skipped but
            // "SETUP.EXE" gets the new rule. Files with these listed extensions keep their rules
            // unchanged.
            switch ( file.Extension )
            {
                case ".exe":
                case ".dll":
                case ".chm":
                case ".sys":
                case ".inf":
                case ".bin":
                case ".lib":
                case ".pdf":
                    break;
                default:
                    FileSecurity fs = file.GetAccessControl();
                    FileSecurity newFs = new FileSecurity();

                    SecurityIdentifier user = new SecurityIdentifier( WellKnownSidType.BuiltinUsersSid, null );
                    // Files take no inheritance flags because they have no children. The rights
                    // match the folder rule.
                    FileSystemAccessRule rule = new FileSystemAccessRule( user
                        , FileSystemRights.Modify
                        , InheritanceFlags.None
                        , PropagationFlags.None
                        , AccessControlType.Allow );

                    if ( fs.AreAccessRulesCanonical == false )
                    {
                        // Need to reproduce entire rule set to get around this `SYSTEM' bug
                        foreach ( FileSystemAccessRule oldRule in fs.GetAccessRules( true, true, typeof( System.Security.Principal.NTAccount ) ) )
                        {
                            newFs.AddAccessRule( oldRule );
                        }

                        newFs.AddAccessRule( rule );
                        file.SetAccessControl( newFs );

                        // Repeat the same to prevent failing at verbose mode of NI IO Monitor
                        file.SetAccessControl( newFs );
                    }
                    else
                    {
                        fs.AddAccessRule( rule );
                        file.SetAccessControl( fs );
                    }
                    break;
            }
        }

        /// <summary>
        /// Works like ChangeDirectorySecurity but removes rather than adds. It builds a Users
        /// FullControl allow rule, asks the security object to remove it, then walks subdirectories
        /// and files the same way. A folder without such a rule is written back with its rules as
        /// read or copied.
        /// </summary>
        public static void RestrictDirectorySecurity( DirectoryInfo dir )
        {
            DirectorySecurity ds = dir.GetAccessControl();
            DirectorySecurity newDs = new DirectorySecurity();

            SecurityIdentifier user = new SecurityIdentifier( WellKnownSidType.BuiltinUsersSid, null );
            FileSystemAccessRule rule = new FileSystemAccessRule( user
                , FileSystemRights.FullControl
                , InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit
                , PropagationFlags.None
                , AccessControlType.Allow );

            if ( ds.AreAccessRulesCanonical == false )
            {
                foreach ( FileSystemAccessRule oldRule in ds.GetAccessRules( true, true, typeof( System.Security.Principal.NTAccount ) ) )
                {
                    newDs.AddAccessRule( oldRule );
                }

                // In the non-canonical branch, the removal applies to the copied rule set, so the
                // ACL written is that copy minus the matching Users entry.
                newDs.RemoveAccessRule( rule );
                dir.SetAccessControl( newDs );
                dir.SetAccessControl( newDs );
            }
            else
            {
                ds.RemoveAccessRule( rule );
                dir.SetAccessControl( ds );
            }

            foreach ( DirectoryInfo child in dir.GetDirectories() )
            {
                RestrictDirectorySecurity( child );
            }

            foreach ( FileInfo child in dir.GetFiles() )
            {
                RestrictFileSecurity( child );
            }
        }

        /// <summary>
        /// Uses the same extension filter as ChangeFileSecurity, then removes a Users FullControl
        /// allow rule, without inheritance, from the file's ACL.
        /// </summary>
        public static void RestrictFileSecurity( FileInfo file )
        {
            switch ( file.Extension )
            {
                case ".exe":
                case ".dll":
                case ".chm":
                case ".sys":
                case ".inf":
                case ".bin":
                case ".lib":
                case ".pdf":
                    break;
                default:
                    FileSecurity fs = file.GetAccessControl();
                    FileSecurity newFs = new FileSecurity();

                    SecurityIdentifier user = new SecurityIdentifier( WellKnownSidType.BuiltinUsersSid, null );
                    FileSystemAccessRule rule = new FileSystemAccessRule( user
                        , FileSystemRights.FullControl
                        , InheritanceFlags.None
                        , PropagationFlags.None
                        , AccessControlType.Allow );

                    if ( fs.AreAccessRulesCanonical == false )
                    {
                        // Need to reproduce entire rule set to get around this `SYSTEM' bug
                        foreach ( FileSystemAccessRule oldRule in fs.GetAccessRules( true, true, typeof( System.Security.Principal.NTAccount ) ) )
                        {
                            newFs.AddAccessRule( oldRule );
                        }

                        newFs.RemoveAccessRule( rule );
                        file.SetAccessControl( newFs );

                        // Repeat the same to prevent failing at verbose mode of NI IO Monitor
                        file.SetAccessControl( newFs );
                    }
                    else
                    {
                        fs.RemoveAccessRule( rule );
                        file.SetAccessControl( fs );
                    }
                    break;
            }
        }
    }
}
