// A program's start-up: register the process data, then use its tables and view.
using Garretor.App;
using Garretor.Dispenser;
using System;
using System.Data;

new DispBuilder().AddProcessDatas();
var ado = GlobalManager.Instance.FreeSql.Ado;
ado.ExecuteNonQuery("INSERT INTO ProcessDataEntity1 (Id) VALUES (@id)", new { id = 1 });
ado.ExecuteNonQuery("INSERT INTO ProcessDataEntity7 (Id) VALUES (@id)", new { id = 7 });
Console.WriteLine("Managers: " + string.Join(", ", GlobalManager.Instance.Managers.Keys));
Console.WriteLine("Rows in view ProcessDataEntity: " + ado.QuerySingle<dynamic>(CommandType.Text, "SELECT count(*) FROM ProcessDataEntity")["count(*)"]);
