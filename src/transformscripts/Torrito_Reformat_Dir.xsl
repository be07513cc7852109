<?xml version="1.0"?>
<!-- Turns a GET_DIR_CONFIG reply into a write request that sets the values back. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" indent="yes"/>
  <xsl:template match="/">
    <RIBCL VERSION="2.0">
      <LOGIN USER_LOGIN="Administrator" PASSWORD="">
        <DIR_INFO MODE="write">
          <MOD_DIR_CONFIG>
            <xsl:copy-of select="(//GET_DIR_CONFIG)[1]/*"/>
          </MOD_DIR_CONFIG>
        </DIR_INFO>
      </LOGIN>
    </RIBCL>
  </xsl:template>
</xsl:stylesheet>
