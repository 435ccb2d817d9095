/*
 * Holds a client's id, name and CPF. Equality and hash code use only the id, so two instances with
 * the same id count as the same client in lists and hash tables.
 */
using System;

namespace SistemaBancario.Cliente.Entities {
[Serializable()]
public class ClienteEntity
{
  private int id;
  private string cpf;
  private string nome;
  public ClienteEntity()
  {
  }
  public ClienteEntity(string nome, string cpf)
  {
      this.nome = nome;
      this.cpf = cpf;
  }
  public ClienteEntity(int id, string nome, string cpf) : this(nome, cpf)
  {
      this.id = id;
  }
  public int Id
  {
      get { return id; }
      set { id = value; }
  }
  public string Cpf
  {
      get { return cpf; }
      set { cpf = value; }
  }
  public string Nome
  {
      get { return nome; }
      set { nome = value; }
  }
  /// <summary>
  /// Entities not yet given an id all hold 0 and so equal one another.
  /// </summary>
  public override bool Equals(object obj)
  {
      return ((obj is ClienteEntity) && (((ClienteEntity)obj).id == id));
  }
  public override int GetHashCode()
  {
      return id;
  }
}

}
