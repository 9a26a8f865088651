/*
 * Checks the typed caches through their DataTable API. Session rows are keyed and found by Id and
 * survive a WriteXml and ReadXml round trip. The Id must be unique and set when the row is added.
 * The Is...Null helpers of the setting and operator rows report which columns were set and which
 * were left unset.
 */
using System;
using System.Data;
using System.IO;
using DouYinChat.Code.DS;
using Xunit;

public class CacheTests
{
    /// <summary>
    /// The helper only creates the row, so the caller chooses when Rows.Add runs and the checks
    /// happen.
    /// </summary>
    private static DataRow Session(DSSessionCache cache, object id)
    {
        DataRow row = cache.ChatSession.NewRow();
        row["Id"] = id;
        return row;
    }

    [Fact]
    public void SessionRowsAreFoundByIdAndSurviveXml()
    {
        DSSessionCache cache = new DSSessionCache();
        DataRow row = Session(cache, 7L);
        row["Nickname"] = "a";
        row["HasMessage"] = true;
        cache.ChatSession.Rows.Add(row);

        StringWriter xml = new StringWriter();
        cache.WriteXml(xml);
        DSSessionCache read = new DSSessionCache();
        read.ReadXml(new StringReader(xml.ToString()));

        DSSessionCache.ChatSessionRow found = read.ChatSession.FindById(7);
        Assert.Equal("a", found["Nickname"]);
        Assert.Equal(true, found["HasMessage"]);
        // Text was never set, so after the round trip it still reads as DBNull and not as an empty
        // string.
        Assert.Equal(DBNull.Value, found["Text"]);
        // FindById gives null for a key that is not there, without throwing.
        Assert.Null(read.ChatSession.FindById(8));
    }

    [Fact]
    public void SessionIdMustBeSetAndUnique()
    {
        DSSessionCache cache = new DSSessionCache();
        cache.ChatSession.Rows.Add(Session(cache, 1L));
        // A second Id 1 breaks the key's uniqueness, and a row with no Id breaks its non-null
        // rule; each fails with its own exception.
        Assert.Throws<ConstraintException>(() => cache.ChatSession.Rows.Add(Session(cache, 1L)));
        Assert.Throws<NoNullAllowedException>(() => cache.ChatSession.Rows.Add(cache.ChatSession.NewRow()));
        // Neither failed Add left a row in the table.
        Assert.Single(cache.ChatSession.Rows);
    }

    [Fact]
    public void SettingNullChecksTellWhatIsUnset()
    {
        DSSettingCache cache = new DSSettingCache();
        DSSettingCache.DUserRow user = (DSSettingCache.DUserRow)cache.DUser.NewRow();
        user["apikey"] = "k";
        user["refresh_expires_time"] = new DateTime(2027, 1, 1);
        user["state"] = 1;
        cache.DUser.Rows.Add(user);

        Assert.False(user.IsapikeyNull());
        Assert.False(user.Isrefresh_expires_timeNull());
        Assert.False(user.IsstateNull());
        // Columns never assigned stay null, and only the three that were assigned report false.
        Assert.True(user.Isapi_secretNull());
        Assert.True(user.Isaccess_tokenNull());
        Assert.True(user.IsdescNull());
        Assert.True(user.IsLastGetTimeNull());
    }

    [Fact]
    public void OperatorSeqNullCheck()
    {
        DSOperatorCache cache = new DSOperatorCache();
        DSOperatorCache.OperatorRolesRow set = (DSOperatorCache.OperatorRolesRow)cache.OperatorRoles.NewRow();
        set["seq"] = 2;
        cache.OperatorRoles.Rows.Add(set);
        DSOperatorCache.OperatorRolesRow unset = (DSOperatorCache.OperatorRolesRow)cache.OperatorRoles.NewRow();
        cache.OperatorRoles.Rows.Add(unset);

        Assert.False(set.IsseqNull());
        Assert.True(unset.IsseqNull());
    }
}
