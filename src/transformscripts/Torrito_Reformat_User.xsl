<?xml version="1.0"?>
<!-- Turns a GET_ALL_USER_INFO reply into a write request that sets each
     account's name and privileges back (passwords are not captured). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" indent="yes"/>
  <xsl:template match="/">
    <RIBCL VERSION="2.0">
      <LOGIN USER_LOGIN="Administrator" PASSWORD="">
        <USER_INFO MODE="write">
          <xsl:for-each select="(//GET_ALL_USER_INFO)[1]/GET_USER">
            <MOD_USER USER_LOGIN="{@USER_LOGIN}">
              <xsl:apply-templates select="@USER_NAME"/>
              <xsl:apply-templates select="@ADMIN_PRIV"/>
              <xsl:apply-templates select="@REMOTE_CONS_PRIV"/>
              <xsl:apply-templates select="@RESET_SERVER_PRIV"/>
              <xsl:apply-templates select="@VIRTUAL_MEDIA_PRIV"/>
              <xsl:apply-templates select="@CONFIG_ILO_PRIV"/>
            </MOD_USER>
          </xsl:for-each>
        </USER_INFO>
      </LOGIN>
    </RIBCL>
  </xsl:template>
  <!-- An attribute NAME="v" becomes an element <NAME VALUE="v"/>. -->
  <xsl:template match="@*">
    <xsl:element name="{name()}">
      <xsl:attribute name="VALUE"><xsl:value-of select="."/></xsl:attribute>
    </xsl:element>
  </xsl:template>
</xsl:stylesheet>
