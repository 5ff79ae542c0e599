    namespace PABCSystem_implementation______
    {
        public static partial class ObjectToStringUtils 
        {
            internal static object[]  empty_obj_arr;

            /// <summary>
            /// Строка, используемая для описания анонимных методов.
            /// </summary>
            public const string lambda_name = "lambda";

            /// <summary>
            /// Строка, с которой начинаются имена всех внутренне созданных методов, сгеренированных компилятором PABC.NET.
            /// </summary>
            public const string sugar_name_begin = "<>";

            public const string par_separator = ", ";
            /// <summary>
            /// Символ-разделитель между значениями элементов и полей массива.
            /// </summary>
            public const char val_sep = ',';
            /// <summary>
            /// Максимально разрешённая длина последовательности, поэлементно выводимой в строку.
            /// </summary>
            public const int max_seq_len = 100;
            #region MethodToString
            /// <summary>
            /// Дописывает тип процедуры или функции <paramref name="mi">mi</paramref> в поток строкового представления <paramref name="res">res</paramref>.
            /// Если <paramref name="write_sub_names">write_sub_names</paramref> истинно, дополнительно вписывает имя и параметры.
            /// Вписывает только те параметры, которые явно объявлены в типе.
            /// </summary>
            /// <param name="mi">Информация о подпрограмме, которую нужно сцепить в строку.</param>
            /// <param name="write_sub_names">Если истинно, дополнительно вписывает имя и параметры.</param>
            /// <param name="res">Строковый поток, в конец которого записывается строковое представление типа подпрограммы.</param>
            public static void MethodToString(System.Reflection.MethodInfo mi, bool write_sub_names, System.IO.TextWriter res)
            {
                System.Type mi_res_type = mi.ReturnType;
                if (mi_res_type == typeof(void)) mi_res_type = null;
                res.Write(mi_res_type != null ? "function" : "procedure");
                
                if (write_sub_names)
                {
                    res.Write(' ');
                    string sub_name = mi.Name;
                    if (sub_name.StartsWith(sugar_name_begin))
                    {
                        if (sub_name.IndexOf(lambda_name, sugar_name_begin.Length, lambda_name.Length) == -1)
                        {
                            res.Write(sub_name.Substring(sugar_name_begin.Length));
                        }
                        else
                        {
                            res.Write(lambda_name);
                        }
                    }
                    else
                    {
                        res.Write(sub_name);
                    }
                }
                
                System.Reflection.ParameterInfo[] par_info = mi.GetParameters();
                if (par_info.Length != 0)
                {
                    res.Write('(');
                    for (int i = 0, n = par_info.Length - 1; i <= n; i++)
                    {
                        System.Reflection.ParameterInfo p = par_info[i];
                        if (i != 0)
                        {
                            res.Write(par_separator);
                        }
                        if (write_sub_names)
                        {
                            string par_name = p.Name;
                            if (par_name.StartsWith(sugar_name_begin))
                            {
                                res.Write(par_name.Substring(sugar_name_begin.Length));
                            }
                            else
                            {
                                res.Write(par_name);
                            }
                            res.Write(": ");
                        }
                        PABCSystem_implementation______.TypeToTypeNameHelper(p.ParameterType, res);
                    }
                    res.Write(')');
                }
                
                if (mi_res_type != null)
                {
                    res.Write(": ");
                    PABCSystem_implementation______.TypeToTypeNameHelper(mi_res_type, res);
                }
            }
            #endregion
            
            #region ContentsToString
            /// <summary>
            /// Дописывает в поток строкового представления <paramref name="res">res</paramref> содержимое объекта <paramref name="o">o</paramref>.
            /// Фигурные скобки '&#123;' '&#125;' не дописываются, все нестатические поля и непараметризованные свойства записываются в скобках.
            /// Значения, которые нельзя получить через свойства (например, значения элементов private массива), не дописываются.
            /// </summary>
            /// <param name="o">Объект, содержимое которого дописывается в конец потока.</param>
            /// <param name="prev">Параметр используется в рекурсии, чтобы предыдущие объекты не выводились повторно.</param>
            /// <param name="res">Поток строкового представления.</param>
            public static void ContentsToString(object o, System.Collections.Generic.Stack<object> prev, System.IO.TextWriter res)
            {
                res.Write('(');
                bool need_sep = false;
                // Заполнение полей
                System.Collections.Generic.Stack<System.Type> type_stk = new System.Collections.Generic.Stack<System.Type>();
                {
                    for (System.Type t = o.GetType(); t != null; t = t.BaseType)
                    {
                        type_stk.Push(t);
                    }
                }
                const System.Reflection.BindingFlags flags = 
                    System.Reflection.BindingFlags.DeclaredOnly | 
                    System.Reflection.BindingFlags.Public | 
                    System.Reflection.BindingFlags.Instance;
                foreach (System.Type t in type_stk)
                {
                    System.Reflection.FieldInfo[] fields = t.GetFields(flags);
                    foreach (System.Reflection.FieldInfo fi in fields)
                    {
                        if (need_sep)
                        {
                            res.Write(val_sep);
                        } else need_sep = true;
                        
                        Append(fi.GetValue(o), prev, res);
                    }
                }
                
                // Заполнение свойств
                foreach (var t in type_stk)
                {
                    System.Reflection.PropertyInfo[] prop_info = t.GetProperties(flags);
                    foreach (System.Reflection.PropertyInfo pi in prop_info)
                    {
                        if (pi.GetIndexParameters().Length != 0) continue; 
                        System.Reflection.MethodInfo get = pi.GetGetMethod();
                        if (get == null) continue;
                        if (need_sep)
                        {
                            res.Write(val_sep);
                        } else need_sep = true;
                        object prop_val;
                        try
                        {
                            prop_val = get.Invoke(o, empty_obj_arr);
                        }
                        catch (System.Reflection.TargetInvocationException ex)
                        {
                            prop_val = ex.InnerException.ToString();
                        }
                        Append(prop_val, prev, res);
                    }
                }
                res.Write(')');
            }
            #endregion
            
            #region Append
            /// <summary>
            /// Метод, возвращающий истину, если <paramref name="t">t</paramref> это тип ISet&lt;T&gt;.
            /// </summary>
            /// <param name="t">Тип, который нужно проверить.</param>
            /// <returns>Возвращает истину, если <paramref name="t">t</paramref> это тип ISet&lt;T&gt;.</returns>
            public static bool IsGenericSetType(System.Type t)
            {
                return t.IsGenericType && t.GetGenericTypeDefinition() == typeof(System.Collections.Generic.ISet<>);
            }
            
            /// <summary>
            /// Дописывает в конец потока строкового представления <paramref name="res">res</paramref> строку, содержащую данные об объекте <paramref name="o">o</paramref>.
            /// </summary>
            /// <param name="o">Объект, данные о котором дописываются в конец потока <paramref name="res">res</paramref>.</param>
            /// <param name="prev">Используется для того, чтобы пропустить повторный вывод ранее выведенных объектов.</param>
            /// <param name="res">Поток вывода.</param>
            public static void Append(object o, System.Collections.Generic.Stack<object> prev, System.IO.TextWriter res)
            {
                if (prev.Contains(o))
                {
                    res.Write("(...)");
                }
                else
                {
                    prev.Push(o);
                    AppendImpl(o, prev, res);

                    if (prev.Pop() != o) throw new System.InvalidOperationException();
                }
            }
            #endregion

            static ObjectToStringUtils()
            {
                empty_obj_arr = new object[0];
            }
        }

        /// <summary>
        /// Тип Slice, из которого идет наследование
        /// </summary>
        public class SliceType
        {
            internal int situation;
            internal int from;
            internal int to;
            internal int step;
            internal int count;
            internal bool fromInverted;
            internal bool toInverted;

            public void Initialize() {}

            internal SliceType(int sit, int f, int t, int st = 1)
            {
                this.Initialize();
                situation = sit;
                from = f;
                to = t;
                fromInverted = false;
                toInverted = false;
                step = st;
                this.count = -1;
            }

            protected internal SliceType() {this.Initialize();}
        }

        /// <summary>
        /// Класс для ссылок (ссылка передаётся в DLL как 4-байтовое целое число).
        /// </summary>
        public class NotPinnableWrapper
        {
            [System.ThreadStatic]
            internal static System.Collections.Generic.HashSet<System.Type> notPinnableTypes;

            public void Initialize() {}

            public NotPinnableWrapper()
            {
                this.Initialize();
            }
        }
    }
    namespace PABCExtensions
    {
        public class ByteSetMembership
        {
            public ByteSetMembership(PABCSystem.NewSet<int> set)
            {
                this.Initialize();
                PABCSystem.NewSet<int>.op_Assign(ref Set, set);
            }

            public PABCSystem.NewSet<int> Set;
            public void Initialize() {Set.df();}
            public bool Contains(byte value)
            {
                return PABCSystem.NewSet<int>.@in(value, Set);
            }
            
            protected internal ByteSetMembership() {this.Initialize();}
        }
        
        public class SByteSetMembership
        {
            public SByteSetMembership(PABCSystem.NewSet<int> set)
            {
                this.Initialize();
                PABCSystem.NewSet<int>.op_Assign(ref Set, set);
            }

            public PABCSystem.NewSet<int> Set;
            public void Initialize() {Set.df();}
            public bool Contains(sbyte value)
            {
                return PABCSystem.NewSet<int>.@in(value, Set);
            }
            
            protected internal SByteSetMembership() {this.Initialize();}
        }
        
        public class ShortSetMembership
        {
            public ShortSetMembership(PABCSystem.NewSet<int> set)
            {
                this.Initialize();
                PABCSystem.NewSet<int>.op_Assign(ref Set, set);
            }

            public PABCSystem.NewSet<int> Set;
            public void Initialize() {Set.df();}
            public bool Contains(short value)
            {
                return PABCSystem.NewSet<int>.@in(value, Set);
            }
            
            protected internal ShortSetMembership() {this.Initialize();}
        }
        
        public class UShortSetMembership
        {
            public UShortSetMembership(PABCSystem.NewSet<int> set)
            {
                this.Initialize();
                PABCSystem.NewSet<int>.op_Assign(ref Set, set);
            }

            public PABCSystem.NewSet<int> Set;
            public void Initialize() {Set.df();}
            public bool Contains(ushort value)
            {
                return PABCSystem.NewSet<int>.@in(value, Set);
            }
            
            protected internal UShortSetMembership() {this.Initialize();}
        }
        
        public class UIntSetMembership
        {
            public UIntSetMembership(PABCSystem.NewSet<uint> set)
            {
                this.Initialize();
                PABCSystem.NewSet<uint>.op_Assign(ref Set, set);
            }

            public PABCSystem.NewSet<uint> Set;
            public void Initialize() {Set.df();}
            public bool Contains(int value)
            {
                return PABCSystem.NewSet<uint>.@in(unchecked((uint)value), Set);
            }
            
            protected internal UIntSetMembership() {this.Initialize();}
        }
        
        public class LongSetMembership
        {
            public LongSetMembership(PABCSystem.NewSet<long> set)
            {
                this.Initialize();
                PABCSystem.NewSet<long>.op_Assign(ref Set, set);
            }

            public PABCSystem.NewSet<long> Set;
            public void Initialize() {Set.df();}
            public bool Contains(int value)
            {
                return PABCSystem.NewSet<long>.@in(value, Set);
            }
            
            protected internal LongSetMembership() {this.Initialize();}
        }
        
        public class ULongSetMembership
        {
            public ULongSetMembership(PABCSystem.NewSet<ulong> set)
            {
                this.Initialize();
                PABCSystem.NewSet<ulong>.op_Assign(ref Set, set);
            }

            public PABCSystem.NewSet<ulong> Set;
            public void Initialize() {Set.df();}
            public bool Contains(int value)
            {
                return PABCSystem.NewSet<ulong>.@in(unchecked((ulong)value), Set);
            }
            
            protected internal ULongSetMembership() {this.Initialize();}
        }
        
        public class IntSetMembership
        {
            public IntSetMembership(PABCSystem.NewSet<int> set)
            {
                this.Initialize();
                PABCSystem.NewSet<int>.op_Assign(ref Set, set);
            }

            public PABCSystem.NewSet<int> Set;
            public void Initialize() {Set.df();}
            public bool Contains(int value)
            {
                return PABCSystem.NewSet<int>.@in(value, Set);
            }
            
            protected internal IntSetMembership() {this.Initialize();}
        }
        
        public class ByteRangeSetMembership
        {
            public ByteRangeSetMembership(PABCSystem.NewSet<byte> set)
            {
                this.Initialize();
                PABCSystem.NewSet<byte>.op_Assign(ref Set, set);
            }

            public PABCSystem.NewSet<byte> Set;
            public void Initialize() {Set.df();}
            public bool Contains(int value)
            {
                return value >= 0 && value <= byte.MaxValue && PABCSystem.NewSet<byte>.@in(unchecked((byte)value), Set);
            }
            
            protected internal ByteRangeSetMembership() {this.Initialize();}
        }
        
        public class ByteValueSetMembership
        {
            public ByteValueSetMembership(PABCSystem.NewSet<int> set)
            {
                this.Initialize();
                PABCSystem.NewSet<int>.op_Assign(ref Set, set);
            }

            public PABCSystem.NewSet<int> Set;
            public void Initialize() {Set.df();}
            public bool Contains(byte value)
            {
                return PABCSystem.NewSet<int>.@in(value, Set);
            }
            
            protected internal ByteValueSetMembership() {this.Initialize();}
        }
        
        public class IntToLongSetMembership
        {
            public IntToLongSetMembership(PABCSystem.NewSet<long> set)
            {
                this.Initialize();
                PABCSystem.NewSet<long>.op_Assign(ref Set, set);
            }

            public PABCSystem.NewSet<long> Set;
            public void Initialize() {Set.df();}
            public bool Contains(int value)
            {
                return PABCSystem.NewSet<long>.@in(value, Set);
            }
            
            protected internal IntToLongSetMembership() {this.Initialize();}
        }
        
        public class LongRangeSetMembership
        {
            public LongRangeSetMembership(PABCSystem.NewSet<int> set)
            {
                this.Initialize();
                PABCSystem.NewSet<int>.op_Assign(ref Set, set);
            }

            public PABCSystem.NewSet<int> Set;
            public void Initialize() {Set.df();}
            public bool Contains(long value)
            {
                return value >= 0 && value <= byte.MaxValue && PABCSystem.NewSet<int>.@in(unchecked((int)value), Set);
            }
            
            protected internal LongRangeSetMembership() {this.Initialize();}
        }
        
        public class IntSetContainer
        {
            public IntSetContainer(PABCSystem.NewSet<int> set)
            {
                this.Initialize();
                PABCSystem.NewSet<int>.op_Assign(ref Set, set);
            }

            public PABCSystem.NewSet<int> Set;
            public void Initialize() {Set.df();}
            public bool Contains(int value)
            {
                return PABCSystem.NewSet<int>.@in(value, Set);
            }
            
            protected internal IntSetContainer() {this.Initialize();}
        }
        
        public class IntArrayMembership
        {
            public IntArrayMembership(int[] items)
            {
                this.Initialize();
                Items = items;
            }

            public int[] Items;
            public void Initialize() {}
            public bool Contains(int value)
            {
                return PABCSystem_implementation______.PABCSystem_implementation______.@in<int>(value, Items);
            }
            
            protected internal IntArrayMembership() {this.Initialize();}
        }
        
        public class IntByteRangeSetMembership
        {
            public IntByteRangeSetMembership(PABCSystem.NewSet<byte> set)
            {
                this.Initialize();
                PABCSystem.NewSet<byte>.op_Assign(ref Set, set);
            }

            public PABCSystem.NewSet<byte> Set;
            public void Initialize() {Set.df();}
            public bool Contains(int value)
            {
                return value >= 0 && value <= byte.MaxValue && PABCSystem.NewSet<byte>.@in(unchecked((byte)value), Set);
            }
            
            protected internal IntByteRangeSetMembership() {this.Initialize();}
        }
        
        public class ByteInIntSetMembership
        {
            public ByteInIntSetMembership(PABCSystem.NewSet<int> set)
            {
                this.Initialize();
                PABCSystem.NewSet<int>.op_Assign(ref Set, set);
            }

            public PABCSystem.NewSet<int> Set;
            public void Initialize() {Set.df();}
            public bool Contains(byte value)
            {
                return PABCSystem.NewSet<int>.@in(value, Set);
            }
            
            protected internal ByteInIntSetMembership() {this.Initialize();}
        }
        
        public class LongToIntSetMembership
        {
            public LongToIntSetMembership(PABCSystem.NewSet<int> set)
            {
                this.Initialize();
                PABCSystem.NewSet<int>.op_Assign(ref Set, set);
            }

            public PABCSystem.NewSet<int> Set;
            public void Initialize() {Set.df();}
            public bool Contains(long value)
            {
                return PABCSystem.NewSet<int>.@in(unchecked((int)value), Set);
            }
            
            protected internal LongToIntSetMembership() {this.Initialize();}
        }
        
        public class IntRangeLongSetMembership
        {
            public IntRangeLongSetMembership(PABCSystem.NewSet<long> set)
            {
                this.Initialize();
                PABCSystem.NewSet<long>.op_Assign(ref Set, set);
            }

            public PABCSystem.NewSet<long> Set;
            public void Initialize() {Set.df();}
            public bool Contains(int value)
            {
                return value >= 0 && value <= byte.MaxValue && PABCSystem.NewSet<long>.@in(value, Set);
            }
            
            protected internal IntRangeLongSetMembership() {this.Initialize();}
        }
        
        public class IntSetFilter
        {
            public IntSetFilter(PABCSystem.NewSet<int> set)
            {
                this.Initialize();
                PABCSystem.NewSet<int>.op_Assign(ref Set, set);
            }

            public PABCSystem.NewSet<int> Set;
            public void Initialize() {Set.df();}
            public bool Contains(int value)
            {
                return PABCSystem.NewSet<int>.@in(value, Set);
            }
            
            protected internal IntSetFilter() {this.Initialize();}
        }
        
        public class IntArrayFilter
        {
            public IntArrayFilter(int[] items)
            {
                this.Initialize();
                Items = items;
            }

            public int[] Items;
            public void Initialize() {}
            public bool Contains(int value)
            {
                return PABCSystem_implementation______.PABCSystem_implementation______.@in<int>(value, Items);
            }
            
            protected internal IntArrayFilter() {this.Initialize();}
        }

    }
    namespace ExternalApps
    {
        /// <summary>
        /// Класс, содержащий пути к внешним приложениям.
        /// </summary>
        public class ExternalAppPaths
        {
            internal System.Collections.Generic.Dictionary<string, string>  _AppPaths;

            public void Initialize() {}

            /// <summary>
            /// Свойство, возвращающее путь к внешнему приложению.
            /// </summary>
            /// <param name="app">Псевдоним внешнего приложения, например "notepad".</param>
            [System.Runtime.CompilerServices.IndexerName("AppPath")]
            public string this [string app]
            {
                get
                {
                    return this.GetPath(app);
                }
            }
            
            public ExternalAppPaths (string path)
            {
                this.Initialize();
                _AppPaths = new System.Collections.Generic.Dictionary<string, string>();
                if (System.IO.File.Exists(path))
                {
                    var regex = new System.Text.RegularExpressions.Regex
                        (@"^\w+\s*=\s*[A-Za-z]:(\\[\w\-+. ]+)+\s*$");
                    foreach (var line in System.IO.File.ReadAllLines(path))
                    {
                        var line1 = line;
                        var n = line1.IndexOf('#');
                        if (n != -1) line1 = line1.Substring(0, n);
                        line1 = System.Text.RegularExpressions.Regex.Replace(line1.Trim(), @"\s*=\s*", "=");
                        if (regex.IsMatch(line1))
                        {
                            var i = line1.IndexOf('=');
                            _AppPaths[line1.Substring(0, i)] = line1.Substring(i + 1);
                        }
                    }
                }
            }
            
            protected internal ExternalAppPaths() {this.Initialize();}

            internal string GetPath(string app)
            {
                return !_AppPaths.ContainsKey(app) ? string.Empty : _AppPaths[app];
            }
        }
    }
    namespace __RedirectIOMode
    {
        /// <summary>
        /// Класс-система ввода, который при запросах на ввод дополнительно даёт сигнал о запросе через метод.
        /// </summary>
        public class __ReadSignalOISystem: PABCSystem.IOStandardSystem
        {
            public void Initialize() {}

            public __ReadSignalOISystem() 
            {this.Initialize();}

            public override int peek()
            {
                if (!__RedirectIOMode_implementation______.__RedirectIOMode_implementation______.ReadlnSignalSended) __RedirectIOMode_implementation______.__RedirectIOMode_implementation______.SendReadlnRequest();
                return base.peek();
            }

            public override char read_symbol()
            {
                if (!__RedirectIOMode_implementation______.__RedirectIOMode_implementation______.ReadlnSignalSended) __RedirectIOMode_implementation______.__RedirectIOMode_implementation______.SendReadlnRequest();
                var res = base.read_symbol();
                if (res == '\n') __RedirectIOMode_implementation______.__RedirectIOMode_implementation______.ReadlnSignalSended = false;
                __RedirectIOMode_implementation______.__RedirectIOMode_implementation______.LastReadSymbol = res;
                
                return res;
            }

            public override string ReadLine()
            {
                if (!__RedirectIOMode_implementation______.__RedirectIOMode_implementation______.ReadlnSignalSended) __RedirectIOMode_implementation______.__RedirectIOMode_implementation______.SendReadlnRequest();
                var res = base.ReadLine();
                __RedirectIOMode_implementation______.__RedirectIOMode_implementation______.ReadlnSignalSended = false;
                __RedirectIOMode_implementation______.__RedirectIOMode_implementation______.LastReadSymbol = '\n';
                
                return res;
            }
        }
    }
    namespace FileIcon_implementation______
    {
        /// <summary>
        /// Реализует структуру SHFILEINFO.
        /// </summary>
        public struct SHFILEINFO
        {
            public SHFILEINFO ()
            {
                NormalizeStrings();
            }
            /// <summary>
            /// Хэндл на значок файла
            /// </summary>
            public System.IntPtr hIcon;
            /// <summary>
            /// Индекс в системном списке
            /// </summary>
            public int iIcon;
            public uint dwAttributes;
            /// <summary>
            /// Имя файла (без пути).
            /// </summary>
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;
            /// <summary>
            /// Описание типа файла.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;

            public void NormalizeStrings()
            {
                if (System.String.IsNullOrEmpty(szDisplayName)) szDisplayName = "";
                if (System.String.IsNullOrEmpty(szTypeName)) szTypeName = "";
            }

            public void Initialize() {}
            
            public static bool operator ==(SHFILEINFO a, SHFILEINFO b) 
            {
                if (a.hIcon != b.hIcon) return false;
                if (a.iIcon != b.iIcon) return false;
                if (a.dwAttributes != b.dwAttributes) return false;
                if (a.szDisplayName != b.szDisplayName) return false;
                if (a.szTypeName != b.szTypeName) return false;
                return true;
            }

            public static bool operator !=(SHFILEINFO a, SHFILEINFO b) 
            {
                if (a.hIcon != b.hIcon) return true;
                if (a.iIcon != b.iIcon) return true;
                if (a.dwAttributes != b.dwAttributes) return true;
                if (a.szDisplayName != b.szDisplayName) return true;
                if (a.szTypeName != b.szTypeName) return true;
                return false;
            }
        }
    }
    namespace Extensions
    {
        /// <summary>
        /// Данный класс позволяет получить ресурсы из файла по его имени.
        /// </summary>
        public static class Resources
        {
            public static System.Drawing.Icon Icon(string name)
            {
                var fs = System.Reflection.Assembly.GetEntryAssembly().GetManifestResourceStream(name);
                return new System.Drawing.Icon(fs);
            }

            public static System.Drawing.Image Image(string name)
            {
                var fs = System.Reflection.Assembly.GetEntryAssembly().GetManifestResourceStream(name);
                return System.Drawing.Image.FromStream(fs);
            }
        }
        
        /// <summary>
        /// Данный класс позволяет вывести сообщение об ошибке.
        /// </summary>
        public static class Message
        {
            public static void Error(string text)
            {
                System.Windows.Forms.MessageBox.Show(text, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }
    }
    namespace FileTreeMainForm
    {
        public class RootNodeHolder
        {
            public System.Windows.Forms.TreeNode  root;

            public void Initialize() {}

            public RootNodeHolder(System.Windows.Forms.TreeNode _root) 
            {
                this.Initialize();
                root = _root;
            }

            protected internal RootNodeHolder() {this.Initialize();}
        }
        
        public class AddNodeCommand
        {
            public RootNodeHolder  RootHolder;
            public System.Windows.Forms.TreeNode  node;

            public void Initialize() {}

            public AddNodeCommand() 
            {
                this.Initialize();
            }

            public int AddNodeToRoot()
            {
                return RootHolder.root.Nodes.Add(node);
            }
        }
        
        public class NodeContext
        {
            public MainForm  Form;
            public System.Windows.Forms.TreeNode  node;

            public void Initialize() {}

            public NodeContext(System.Windows.Forms.TreeNode _node) 
            {
                this.Initialize();
                node = _node;
            }

            protected internal NodeContext() {this.Initialize();}
        }
        
        public class NodeErrorHandler
        {
            public NodeContext  Context;
            public string ErrorMessage;

            public void Initialize()
            {
                if (System.String.IsNullOrEmpty(ErrorMessage)) ErrorMessage = "";
            }

            public NodeErrorHandler() 
            {
                this.Initialize();
            }

            public void ResetCursor()
            {
                Context.Form.Cursor = System.Windows.Forms.Cursors.Default;
            }

            public void MarkNodeError()
            {
                Context.node.ForeColor = System.Drawing.Color.Gray;
                Context.node.ToolTipText = ErrorMessage;
            }

            public void ClearChildren()
            {
                Context.node.Nodes.Clear();
            }
        }
        
        public class SelectNodeCommand
        {
            public MainForm  Form;
            public System.Windows.Forms.TreeNode  node;

            public void Initialize() {}

            public SelectNodeCommand() 
            {
                this.Initialize();
            }

            public void SelectNode()
            {
                if (node != null) Form._PathView.SelectedNode = node;
            }
        }
        
        public class ExpandNodeCommand
        {
            public SelectNodeCommand  Context;
            public string parent;

            public void Initialize()
            {
                if (System.String.IsNullOrEmpty(parent)) parent = "";
            }

            public ExpandNodeCommand() 
            {
                this.Initialize();
            }

            public void ExpandNode()
            {
                Context.node.Expand();
                Context.Form._ExpandEnd = Context.node.Nodes.Count == 0;
            }

            public void FindAndSetNode()
            {
                Context.node = Context.Form.FindNode(Context.node, parent);
            }
        }
        
        public class TreeCancelHandler
        {
            public MainForm  Form;
            public System.Windows.Forms.TreeViewCancelEventArgs Args;

            public void Initialize() {}

            public TreeCancelHandler(System.Windows.Forms.TreeViewCancelEventArgs _e) 
            {
                this.Initialize();
                Args = _e;
            }

            protected internal TreeCancelHandler() {this.Initialize();}

            public void FillNode()
            {
                Form.FillTreeNode(Args.Node, Args.Node.FullPath, 1);
            }
        }
        
        public class PathMenuHandler
        {
            public MainForm  Form;
            public string path;

            public void Initialize()
            {
                if (System.String.IsNullOrEmpty(path)) path = "";
            }

            public PathMenuHandler() 
            {
                this.Initialize();
            }

            public void OpenCurrentPath()
            {
                Form.OpenPath(path);
            }

            public void CopyNodePathClick(object sender, System.EventArgs e)
            {
                System.Windows.Forms.Clipboard.SetText(Form._PathView.SelectedNode.FullPath);
            }

            public void OpenExplorerClick(object sender, System.EventArgs e)
            {
                Form.WinRun("explorer.exe", "", true);
            }

            public void OpenHexEditorClick(object sender, System.EventArgs e)
            {
                Form.WinRun(Form._ExternalApps["hexeditor"], "", false);
            }

            public void OpenNotepadClick(object sender, System.EventArgs e)
            {
                Form.WinRun(Form._ExternalApps["notepad"], "", false);
            }

            public void CopySelectedPathClick(object sender, System.EventArgs e)
            {
                System.Windows.Forms.Clipboard.SetText(Form._PathView.SelectedNode.FullPath);
            }

            public void OpenTerminalClick(object sender, System.EventArgs e)
            {
                Form.WinRun(Form._ExternalApps["terminal"], "/start", false);
            }

            public void OpenExplorerWithoutWait(object sender, System.EventArgs e)
            {
                Form.WinRun("explorer.exe", "", false);
            }
        }
    }
