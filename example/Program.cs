/*
 * Builds the account-login and character-list requests, decodes a hex character-list reply read
 * from standard input, and builds the login for the reply's first character, printing each
 * packet's type, id and body. The account name goes into all three requests. The first decoded
 * record becomes the argument of CLAskCharLogin, so the output depends on the reply as well as the
 * arguments.
 */
using System;
using tlbb.Entity.Game.Request;
using tlbb.Entity.Game.Response;
using tlbb.Entity.Super;

namespace Example
{
    // Builds the login packets for an account, reads a character-list reply (hex on standard input)
    // and builds the login of its first character. No socket: it only prints the bytes.
    class Program
    {
        static void Print(GAbsPack pack)
        {
            // Convert.ToHexString writes the body as uppercase hex with no separators, the same
            // form Convert.FromHexString reads back below.
            Console.WriteLine(pack.GetType().Name + " " + pack.GetPackId() + ": " + Convert.ToHexString(pack.GetPackContent()));
        }

        static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: dotnet run --project example -- ACCOUNT TOKEN < reply.hex");
                return 1;
            }

            string account = args[0];
            Print(new CLAskLogin { OpenID = account, AccessToken = args[1] });
            Print(new CLAskCharList { OpenId = account });

            // A null separator array makes Split cut on whitespace, so line breaks and spaces in a
            // pasted dump are removed before FromHexString, which would reject them.
            string hex = string.Concat(Console.In.ReadToEnd().Split((char[])null, StringSplitOptions.RemoveEmptyEntries));
            LCRetCharList reply = new LCRetCharList();
            int index = 0;
            // Read starts at index 0 and advances the shared index field by field through the
            // reply.
            reply.Read(Convert.FromHexString(hex), ref index);

            // A reply whose character count is 0 leaves RoleList null (see
            // CharListReplyWithNoCharacterLeavesRoleListNull), so this check comes before
            // RoleList[0] is used below.
            if (reply.RoleList == null)
            {
                Console.WriteLine("The reply holds no character.");
                return 0;
            }

            foreach (DB_CHAR_BASE_INFO role in reply.RoleList)
            {
                Console.WriteLine("character " + role.m_Index + ": " + role.m_Name + ", level " + role.m_Level + ", start scene " + role.m_StartScene);
            }

            Print(new CLAskCharLogin(reply.RoleList[0]) { SzAccount = account });
            return 0;
        }
    }
}
