namespace ELRIZA.MVC.SQLite
{
    /// <summary>
    /// The code's names for sqlite-net (package sqlite-net-pcl). sqlite-net matches its attributes by exact
    /// type, so CreateTable makes every entity's ID the auto-incremented primary key itself.
    /// </summary>
    public class SQLiteConnection : global::SQLite.SQLiteConnection
    {
        public SQLiteConnection(string path)
            : base(path)
        {
        }

        public global::SQLite.CreateTableResult CreateTable<T>()
        {
            return base.CreateTable<T>(global::SQLite.CreateFlags.ImplicitPK | global::SQLite.CreateFlags.AutoIncPK);
        }

        public new TableQuery<T> Table<T>() where T : new()
        {
            return new TableQuery<T>(this);
        }
    }

    /// <summary>
    /// A where clause of the code may take a value from a method call (i.User_ID == BO_User.GetCurrent().User_ID),
    /// which the package cannot translate: such calls, which do not read the row, are evaluated first.
    /// </summary>
    public class TableQuery<T> : global::SQLite.TableQuery<T>
    {
        public TableQuery(global::SQLite.SQLiteConnection conn)
            : base(conn)
        {
        }

        public new global::SQLite.TableQuery<T> Where(System.Linq.Expressions.Expression<System.Func<T, bool>> predExpr)
        {
            return base.Where((System.Linq.Expressions.Expression<System.Func<T, bool>>)new Values().Visit(predExpr));
        }

        class Values : System.Linq.Expressions.ExpressionVisitor
        {
            protected override System.Linq.Expressions.Expression VisitMethodCall(System.Linq.Expressions.MethodCallExpression node)
            {
                var row = new Row();
                row.Visit(node);
                if (row.Read)
                {
                    return base.VisitMethodCall(node);
                }
                return System.Linq.Expressions.Expression.Constant(System.Linq.Expressions.Expression.Lambda(node).Compile().DynamicInvoke(), node.Type);
            }
        }

        class Row : System.Linq.Expressions.ExpressionVisitor
        {
            public bool Read;

            protected override System.Linq.Expressions.Expression VisitParameter(System.Linq.Expressions.ParameterExpression node)
            {
                Read = true;
                return node;
            }
        }
    }

    public class PrimaryKeyAttribute : global::SQLite.PrimaryKeyAttribute
    {
    }

    public class AutoIncrementAttribute : global::SQLite.AutoIncrementAttribute
    {
    }
}
