/*
 * Each row comes from its table's NewRow, gets its columns through the string indexer and is added
 * only afterwards, so the key and null rules are checked at Rows.Add. Columns never assigned read
 * as DBNull, and the typed Is...Null methods report them as true.
 */
using System;
using System.Data;
using DouYinChat.Code.DS;

// Builds each cache with a few rows and prints what is set, a lookup by Id, the refusal of a
// repeated Id and the XML that WriteXml gives.
internal static class Program
{
    private static void Main()
    {
        DSSessionCache sessions = new DSSessionCache();
        foreach (long id in new long[] { 1, 2 })
        {
            DataRow row = sessions.ChatSession.NewRow();
            row["Id"] = id;
            row["Nickname"] = "user" + id;
            sessions.ChatSession.Rows.Add(row);
        }
        DSSessionCache.ChatSessionRow found = sessions.ChatSession.FindById(2);
        // Text was never set, so IsNull prints True.
        Console.WriteLine("FindById(2): Nickname={0}, Text is DBNull: {1}", found["Nickname"], found.IsNull("Text"));
        try
        {
            DataRow again = sessions.ChatSession.NewRow();
            again["Id"] = 1L;
            // This Add throws and the row is not kept, so WriteXml below writes only Ids 1 and 2.
            sessions.ChatSession.Rows.Add(again);
        }
        catch (ConstraintException e)
        {
            Console.WriteLine("repeated Id 1 refused: " + e.Message);
        }
        sessions.WriteXml(Console.Out);
        Console.WriteLine();

        DSSettingCache settings = new DSSettingCache();
        DSSettingCache.DUserRow user = (DSSettingCache.DUserRow)settings.DUser.NewRow();
        user["apikey"] = "key";
        user["expires_time"] = new DateTime(2027, 1, 1);
        settings.DUser.Rows.Add(user);
        // apikey and expires_time were set, so the first two print False; api_secret and state
        // were not, so the last two print True.
        Console.WriteLine("DUser: IsapikeyNull={0}, Isexpires_timeNull={1}, Isapi_secretNull={2}, IsstateNull={3}",
            user.IsapikeyNull(), user.Isexpires_timeNull(), user.Isapi_secretNull(), user.IsstateNull());
        settings.WriteXml(Console.Out);
        Console.WriteLine();

        DSOperatorCache operators = new DSOperatorCache();
        DSOperatorCache.OperatorRolesRow role = (DSOperatorCache.OperatorRolesRow)operators.OperatorRoles.NewRow();
        // NewRow does not add the row, so both rows join the table only at the Rows.Add calls
        // below.
        DSOperatorCache.OperatorRolesRow unset = (DSOperatorCache.OperatorRolesRow)operators.OperatorRoles.NewRow();
        role["seq"] = 3;
        operators.OperatorRoles.Rows.Add(role);
        operators.OperatorRoles.Rows.Add(unset);
        // Prints False, True, because only role was given a seq.
        Console.WriteLine("OperatorRoles: IsseqNull={0}, {1}", role.IsseqNull(), unset.IsseqNull());
        operators.WriteXml(Console.Out);
        Console.WriteLine();
    }
}
