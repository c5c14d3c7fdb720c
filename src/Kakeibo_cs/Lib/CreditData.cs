/*
 * Holds one row of the Credit table and saves it through the shared user database. A zero Id marks
 * a row not yet stored, so Update inserts it and reads back its new Id, while later calls update
 * the existing row. Delete acts only once an Id exists, and instances order by Id.
 */
namespace Kakeibo_cs.Lib
{
  using System;
  using System.Collections.Generic;
  using System.Data;
  using System.Drawing;
  using System.Linq;
  using CommonLib;

  public class CreditData : IComparable
  {
    /// <summary>
    /// Stays zero until Update inserts the row or the id constructor sets it.
    /// </summary>
    protected int id;

    public int Id
    {
      get { return this.id; }
    }
    public string Name { get; set; }
    public string IconName = string.Empty;
    public Bitmap IconImage = null;
    public int Sort = -1;
    public bool Use = true;
    public string Memo = string.Empty;
    public bool IsRegisterd
    {
      get { return (Id != 0); }
    }

    public CreditData()
      : base()
    { }

    public CreditData(int id)
      : base()
    {
      this.id = id;
    }

    public struct Between
    {
      public DateTime Start;
      public DateTime End;
    }

    public Between GetBetween(DateTime datetime)
    {
      // Start and End come from Date's month-start and month-end helpers for the month containing
      // datetime.
      return new Between
      {
        Start = Date.BeginningOfMonth(datetime),
        End = Date.EndOfMonth(datetime),
      };
    }

    public virtual void Update()
    {
      var adapter = UserDatabase.GetDatabase();
      var param = new Dictionary<string, object>();
      param["@Name"] = Name;
      param["@Icon"] = IconName;
      param["@Use"] = Use ? 1 : 0;
      param["@Memo"] = Memo;
      string sql;
      if (IsRegisterd)
      {
        sql = "UPDATE Credit SET Name=@Name, Icon=@Icon, Sort=@Sort, Use=@Use, Memo=@Memo WHERE Id=@Id";
        param["@Id"] = Id;
        param["@Sort"] = Sort;
        adapter.Execute(sql, param);
      }
      else
      {
        // The new row gets Sort one past the current maximum, or 1 when the table is empty, so the
        // local Sort value is ignored here and not refreshed afterwards.
        sql = @"
                    INSERT INTO Credit (Name,Icon,Use,Sort,Memo)
                    SELECT @Name,@Icon,@Use,
                      CASE WHEN MAX(Sort) IS NULL THEN 1
                           ELSE MAX(Sort)+1 END,
                      @Memo
                      FROM Credit";
        adapter.Execute(sql, param);
        sql = "SELECT last_insert_rowid()";
        var table = adapter.Select(sql);
        var row = table.Rows[0];
        // SQLite returns the rowid as a long, which is narrowed to int here.
        this.id = (int)(long)row[0];
      }
    }
    public virtual void Delete()
    {
      var adapter = UserDatabase.GetDatabase();
      if (IsRegisterd)
      {
        var sql = "DELETE FROM Credit WHERE Id = " + this.id;
        adapter.Execute(sql);
      }
    }

    public override string ToString()
    {
      return this.Name;
    }

    public int CompareTo(object obj)
    {
      var data = obj as CreditData;
      if (data == null)
      {
        // Null or any non-CreditData object yields -1.
        return -1;
      }
      return this.id - data.Id;
    }
  }
}
