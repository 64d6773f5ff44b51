/*
 * Pairs an integer id with the Container it came from. Equality, hashing and the text form all use
 * only the id, so two keys with equal ids but different owners compare equal.
 */
using System;
using System.ComponentModel;

internal sealed class ItemKey
{
    private readonly Container owner;
    private int id;

    public ItemKey(int id, Container owner)
    {
        this.id = id;
        this.owner = owner;
    }

    public Container GetOwner()
    {
        return this.owner;
    }

    public int GetId()
    {
        return this.id;
    }

    public void SetId(int id)
    {
        this.id = id;
    }

    public override bool Equals(object obj)
    {
        if (obj is ItemKey)
        {
            return this.Matches((ItemKey)obj);
        }

        return false;
    }

    public bool Matches(ItemKey other)
    {
        return this.id == other.id;
    }

    public static bool operator ==(ItemKey left, ItemKey right)
    {
        // The same reference, including two nulls, counts as equal before any null check, so null
        // == null returns true.
        if (ReferenceEquals(left, right))
        {
            return true;
        }
        // Casting to object keeps these null tests from calling this operator again.
        if ((object)left == null || (object)right == null)
        {
            return false;
        }
        return left.Matches(right);
    }

    public static bool operator !=(ItemKey left, ItemKey right)
    {
        return !(left == right);
    }

    public override int GetHashCode()
    {
        return this.id.GetHashCode();
    }

    public override String ToString()
    {
        return this.id.ToString();
    }
}
