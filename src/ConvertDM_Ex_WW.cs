using System;

/// <summary>
/// ファイルを分割するためのデリゲート.
/// </summary>
public delegate void CallbackDivide( String strFileName, Boolean bFileDelete );
