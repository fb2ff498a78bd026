/*
 * Holds a key and a value as a serializable struct. The key is set only by the constructor, while
 * the value stays writable. Deconstruct lets callers unpack a pair with tuple syntax, as in var
 * (k, v) = pair.
 */
using System.ComponentModel;

namespace Bravitor.Uilitity.CustomType;

/// <summary>
/// 自定义KeyValue
/// </summary>
/// <typeparam name="TKey"></typeparam>
/// <typeparam name="TValue"></typeparam>
[Serializable]
public struct BravitorKeyValuePair<TKey, TValue> where TValue : new()
{
    /// <summary>
    /// Both backing fields are hidden from the debugger, so a watch window shows each entry once,
    /// through Key and Value.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private TKey _key;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private TValue _value;

    /// <summary>
    /// 创建TulesiKeyValuePair
    /// </summary>
    /// <param name="key">键</param>
    /// <param name="value">值</param>
    public BravitorKeyValuePair(TKey key, TValue value)
    {
        _value = Activator.CreateInstance<TValue>();
        // Key has a private setter, so this constructor is the only place a pair's key can change.
        Key = key;
        Value = value;
    }

    /// <summary>
    /// Key
    /// </summary>
    public TKey Key
    {
        // A readonly getter can be read from a readonly field or an in parameter without the
        // compiler copying the struct first.
        readonly get => _key;
        private set => _key = value;
    }

    /// <summary>
    /// Value
    /// </summary>
    public TValue Value
    {
        readonly get => _value;
        set => _value = value;
    }

    /// <summary>
    /// 解构为键和值
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public void Deconstruct(out TKey key, out TValue value)
    {
        key = Key;
        value = Value;
    }
}
