/// <summary>
/// コールバック用デリゲート定義
/// </summary>
public delegate void Callback();

/// <summary>
/// コールバック用デリゲート定義 (引数あり版)
/// </summary>
public delegate void Callback<T>( T arg1);

/// <summary>
/// コールバック用デリゲート定義 (引数あり版)
/// </summary>
public delegate void Callback<T, U>( T arg1, U arg2);

/// <summary>
/// コールバック用デリゲート定義 (引数あり版)
/// </summary>
public delegate void Callback<T, U, V>( T arg1, U arg2, V arg3);
