<?xml version="1.0"?>
<!-- Turns a GET_TWOFACTOR_SETTINGS reply into a write request that sets the values back. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" indent="yes"/>
  <xsl:template match="/">
    <RIBCL VERSION="2.0">
      <LOGIN USER_LOGIN="Administrator" PASSWORD="">
        <RIB_INFO MODE="write">
          <MOD_TWOFACTOR_SETTINGS>
            <xsl:copy-of select="(//GET_TWOFACTOR_SETTINGS)[1]/*"/>
          </MOD_TWOFACTOR_SETTINGS>
        </RIB_INFO>
      </LOGIN>
    </RIBCL>
  </xsl:template>
</xsl:stylesheet>
